using CYLATRO.Domain.Wawi;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Database.Updater;
using CYLATRO.PPS.Facilities;
using CYLATRO.Wawi;
using CYLATRO.Wawi.Amazon.Angebotsmapping;
using CYLATRO.Wawi.Blockly;
using CYLATRO.Wawi.CloudConnected.Core;
using CYLATRO.Wawi.Delivery;
using CYLATRO.Wawi.FulfillmentNetworkModule;
using CYLATRO.Wawi.Kundenverwaltung;
using CYLATRO.Wawi.Marketplace.Scx.UI;
using CYLATRO.Wawi.Navigation;
using CYLATRO.Wawi.SammelkontenVerwaltung;
using melveFen.Classes.Amazon;
using melveFen.Classes.CppConnector;
using melveFen.ControllerClasses.Connector.Abgleich.SaveClasses;
using melveFen.Classes.Logging;

namespace melveFen.WawiKern
{
    /// <summary>
    /// Start of the core of the desktop program, called by CYLATRO_TestDLL before anything else: loads the
    /// modules of the program into <see cref="DiContainer.Instance" />, once per process.
    /// </summary>
    public static class WawiKernStartup
    {
        private static readonly object Sperre = new object();

        private static bool _gestartet;

        /// <summary>
        /// Hands the main program's window and the worker mode to the connector, then loads the modules; a second
        /// call does nothing.
        /// </summary>
        public static void Run(int mainFormHandle, bool istWorker)
        {
            lock (Sperre)
            {
                if (_gestartet)
                {
                    return;
                }

                // The program's log (log4net) first, so that all that follows can write to it.
                LoggingConfiguration.Configure();
                CppConnector.Instance.SetMainWindowHandle(mainFormHandle);
                CppHooks.Instance.IstWorker = istWorker;
                DiContainer.Instance.LoadModules(Module());
                // The connector sync's product saver tells the Amazon mapping of each new article and changed article
                // number through these hooks (the first commit's AmazonMappingService links them to matching offers).
                AmazonMappingServiceDelegate.ArtikelInsertion = AmazonMappingService.ProcessArtikelInsertion;
                AmazonMappingServiceDelegate.ArtikelnummerUpdate = AmazonMappingService.ProcessArtikelnummerUpdate;
                WawiCoreConnector.IsAvailable = true;
                _gestartet = true;
            }
        }

        private static ModuleBase[] Module()
        {
            var module = new List<ModuleBase>
            {
                new WawiModule(),
                new WawiDomainStartup(),
                new DeliveryModule(),
                new KundenverwaltungModule(),
                new MelveFenModule(),
                new NavigatorModule(),
                new AngebotsmappingModule(),
                new FacilitiesModule(),
                new FulfillmentNetworkModule(),
                new BlocklyUiModule(),
                new CloudConnectedCoreModule(),
                new SammelkontenVerwaltungModule(),
                new UpdaterModule(),
            };
            // The SCX module registers its WPF views by type, so it loads only where WPF is there (not under mono,
            // where the desktop client runs without its WPF windows).
            if (Type.GetType("System.Windows.Application, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") != null)
            {
                module.Add(new ScxUiModule());
            }
            return module.ToArray();
        }
    }
}
