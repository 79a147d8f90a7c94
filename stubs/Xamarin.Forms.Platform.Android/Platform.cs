// Stand-in for Xamarin.Forms' Android platform (which does not run here): the activity base, the
// renderer bases and the lookup of an element's registered renderer.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.App;
using Android.OS;
using Android.Views;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Only sets Application.Current in this stub; Xamarin.Forms on Android also builds the
        /// page's native views and shows them in the activity.
        /// </summary>
        public void LoadApplication(Application application)
        {
            Application.Current = application;
        }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; private set; }
        public TElement NewElement { get; private set; }
    }

    public interface IVisualElementRenderer
    {
        VisualElement Element { get; }
        void SetElement(VisualElement element);
        bool DispatchTouchEvent(MotionEvent e);
    }

    public class VisualElementRenderer<TElement> : ViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element { get { return Element; } }

        public void SetElement(VisualElement element)
        {
            var old = Element;
            Element = (TElement)element;
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }
    }

    /// <summary>A button is clicked when the finger comes up.</summary>
    public class ButtonRenderer : VisualElementRenderer<Button>
    {
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (e.ActionMasked == MotionEventActions.Up && Element.IsEnabled)
            {
                ((IButtonController)Element).SendClicked();
            }
            return true;
        }
    }

    public class FrameRenderer : VisualElementRenderer<Frame>
    {
    }

    public class ImageRenderer : VisualElementRenderer<Image>
    {
    }

    public static class Platform
    {
        private static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> Renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();

        /// <summary>The element's renderer, made once: the one registered with ExportRenderer for
        /// its type or the nearest base type, else the platform's own for buttons, frames and
        /// images; null for elements that take no touch.</summary>
        public static IVisualElementRenderer GetRenderer(VisualElement element)
        {
            // Makes the renderer on first request and keeps one per element; Xamarin.Forms' own
            // GetRenderer only reads the renderer already attached to the element and makes none.
            return Renderers.GetValue(element, CreateRenderer);
        }

        private static IVisualElementRenderer CreateRenderer(VisualElement element)
        {
            var exports = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => a.GetCustomAttributes<ExportRendererAttribute>())
                .ToList();
            for (var type = element.GetType(); type != null; type = type.BaseType)
            {
                var export = exports.FirstOrDefault(x => x.Handler == type);
                var rendererType = export?.Target
                    ?? (type == typeof(Button) ? typeof(ButtonRenderer)
                    : type == typeof(Frame) ? typeof(FrameRenderer)
                    : type == typeof(Image) ? typeof(ImageRenderer) : null);
                if (rendererType != null)
                {
                    var renderer = (IVisualElementRenderer)Activator.CreateInstance(rendererType);
                    renderer.SetElement(element);
                    return renderer;
                }
            }
            return null;
        }
    }
}
