// Stand-in for FreshMvvm (not served by any registry here): page models, their core methods,
// page lookup by name, its container and the navigation container.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace FreshMvvm
{
    public abstract class FreshBasePageModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public IPageModelCoreMethods CoreMethods { get; set; }

        public Page CurrentPage { get; set; }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public interface IPageModelCoreMethods
    {
        Task PushPageModel<T>(bool animate = true) where T : FreshBasePageModel;
        Task PopPageModel(bool animate = true);
    }

    public class PageModelCoreMethods : IPageModelCoreMethods
    {
        private readonly Page _page;

        public PageModelCoreMethods(Page page)
        {
            _page = page;
        }

        public Task PushPageModel<T>(bool animate = true) where T : FreshBasePageModel
        {
            return _page.Navigation.PushAsync(FreshPageModelResolver.ResolvePageModel<T>(), animate);
        }

        public Task PopPageModel(bool animate = true)
        {
            return _page.Navigation.PopAsync(animate);
        }
    }

    public static class FreshPageModelResolver
    {
        /// <summary>Makes the page model from the container and the page named after it
        /// (XPageModel shows XPage), bound to each other.</summary>
        public static Page ResolvePageModel<T>() where T : FreshBasePageModel
        {
            var pageModel = FreshIOC.Container.Resolve<T>();
            var pageName = typeof(T).FullName.Replace("PageModel", "Page");
            var pageType = typeof(T).GetTypeInfo().Assembly.GetType(pageName)
                ?? throw new InvalidOperationException("No page named " + pageName);
            var page = (Page)FreshIOC.Container.Resolve(pageType);
            // FreshMvvm's resolver also wires the page's appearing and disappearing events to the
            // page model and calls the model's Init with the passed data. This stub only sets the
            // binding context, CurrentPage and CoreMethods.
            page.BindingContext = pageModel;
            pageModel.CurrentPage = page;
            pageModel.CoreMethods = new PageModelCoreMethods(page);
            return page;
        }
    }

    public interface IFreshIOC
    {
        void Register<TInterface>(TInterface instance) where TInterface : class;
        T Resolve<T>() where T : class;
        object Resolve(Type type);
    }

    /// <summary>Registered instances, and construction of other classes through their largest
    /// constructor with resolved arguments.</summary>
    public class FreshIOC : IFreshIOC
    {
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

        public static IFreshIOC Container { get; } = new FreshIOC();

        public void Register<TInterface>(TInterface instance) where TInterface : class
        {
            _instances[typeof(TInterface)] = instance;
        }

        public T Resolve<T>() where T : class
        {
            return (T)Resolve(typeof(T));
        }

        public object Resolve(Type type)
        {
            object instance;
            if (_instances.TryGetValue(type, out instance))
            {
                return instance;
            }
            var constructor = type.GetTypeInfo().DeclaredConstructors
                .Where(c => !c.IsStatic)
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault() ?? throw new InvalidOperationException("Cannot resolve " + type);
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }
    }

    public class FreshNavigationContainer : NavigationPage
    {
        /// <summary>
        /// The body is empty here. FreshMvvm's container also registers itself in its IOC container
        /// as the navigation service.
        /// </summary>
        public FreshNavigationContainer(Page page) : base(page)
        {
        }
    }
}
