/*
 * Builds the app's object graph. One BluetoothConnectionManager is shared by the parameter
 * containers and by ParameterExchange, which links the two. The manager, the single IControl and
 * IFeedback containers and the dialog service are registered in FreshIOC before the first page
 * model is resolved.
 */
using System.Linq;
using Acr.UserDialogs;
using FreshMvvm;
using Parameters;
using Portable.Common.Background;
using Portable.Common.Communication.Bluetooth;
using Portable.Common.Tools;
using ToyDozerApp.Common;
using ToyDozerApp.Logics;
using ToyDozerApp.PageModels;
using Xamarin.Forms;

namespace ToyDozerApp
{
    /// <summary>
    /// Creates the Bluetooth connection manager and the parameter containers, registers what the
    /// page models take, and shows the test mode page.
    /// </summary>
    public class App : Application
    {
        /// <summary>
        /// Kept on the app, so the exchange, with its timer and event handlers, stays reachable for
        /// as long as the App exists.
        /// </summary>
        public ParameterExchange ParameterExchange { get; private set; }

        public App(IBluetoothUtility bluetoothUtility, IAdapterProvider adapterProvider, ILogProvider logProvider, IAdvancedTimerProvider advancedTimerProvider)
        {
            var bluetooth = new BluetoothConnectionManager(logProvider, adapterProvider, bluetoothUtility, new BackgroundPollFactory());
            var parameters = new MasterParameterContainer(new DeviceWrapper(), bluetooth);
            ParameterExchange = new ParameterExchange(parameters, bluetooth, advancedTimerProvider);

            FreshIOC.Container.Register<IBluetoothConnectionManager>(bluetooth);
            // Single throws unless exactly one container implements each of these interfaces.
            FreshIOC.Container.Register(parameters.Containers.OfType<IControl>().Single());
            FreshIOC.Container.Register(parameters.Containers.OfType<IFeedback>().Single());
            FreshIOC.Container.Register(UserDialogs.Instance);

            MainPage = new FreshNavigationContainer(FreshPageModelResolver.ResolvePageModel<TestModePageModel>());
        }
    }
}
