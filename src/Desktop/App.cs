/*
 * Runs the desktop program. Startup registers services, loads the LPS client module, starts the
 * data exchange, shows the errors dialog and then shuts down. Exit stops the exchange.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Threading;
using Microsoft.Practices.Prism.Modularity;
using Velvator.LPSClient;
using Velvator.LPSClient.ViewModel;
using Velvator.Shared;

namespace Velvator
{
    /// <summary>
    /// Starts the data exchange and shows the data exchange errors dialog; stops the exchange on exit.
    /// </summary>
    public class App : Application
    {
        LPSClientManager _clientManager;

        [STAThread]
        static void Main()
        {
            // Explicit shutdown keeps the application alive when windows close, until Shutdown is
            // called in OnStartup.
            new App { ShutdownMode = ShutdownMode.OnExplicitShutdown }.Run();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            new ViewModelLocator();
            DispatcherHelper.Initialize();

            // The catalog exports parts from this assembly and from the module-management
            // assembly, so IModuleManager can be resolved from the container.
            var container = new CompositionContainer(new AggregateCatalog(new AssemblyCatalog(typeof(App).Assembly), new AssemblyCatalog(typeof(IModuleManager).Assembly)));
            SimpleIoc.Default.Register<IUIViewService>(() => new UIViewService(container));
            SimpleIoc.Default.Register<ICalculatorService, CalculatorService>();
            container.GetExportedValue<IModuleManager>().LoadModule("LPSClientModule");

            _clientManager = new LPSClientManager();
            _clientManager.StartDataExchange();

            // Shutdown follows the dialog call, and OnExit then stops the exchange started above.
            ServiceLocator.Current.GetInstance<IUIViewService>().ShowDialogView("DataExchangeErrorsView");
            Shutdown();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            _clientManager.StopDataExchange();
            base.OnExit(e);
        }
    }
}
