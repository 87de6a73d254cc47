/*
 * Builds the Stueckliste and Konfigurator tab of the article details view, creating its view and
 * two controllers lazily. The constructor only stores the injected services and the
 * price-calculation callback. OnInitialize creates the ArtikelStuecklisteKonfiguratorView once and
 * hands the callback to its Stueckliste control. It then embeds the view and builds one controller
 * for each of its two sub-controls. OnActivateTab reloads the configuration groups and relies on
 * OnInitialize having run first.
 */
using System;
using System.Windows.Forms;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.StuecklisteKonfigurator;
using melveFen.Models.MVCModels.ArtikelDetails.Context;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelStateNotification;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.ControllerClasses.ArtikelDetails.StuecklisteKonfigurator;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs
{
    /// <exclude />
    internal class ArtikelStuecklisteDetailsTabPage : ArtikelDetailsTabPageBase<ArtikelStuecklisteKonfiguratorView>
    {
        private readonly Action<IArtikelVm> _openPreisKalkulationHandler;
        private readonly IMessageWindowService _messageWindowService;
        public Action<IArtikelVm> OpenPreiskalkulationHandler { get { return _openPreisKalkulationHandler; } }
        private readonly IArtikelStateNotificationInterceptorService _artikelStateInterceptor;

        #region Controller

        /// <summary>
        /// Der zugeordnete Controller des Stuecklistentabs
        /// </summary>
        internal ArtikelStuecklisteController StuecklisteController { get; private set; }

        /// <summary>
        /// Der Konfigurator Controller
        /// </summary>
        private ArtikelKonfiguratorController _konfiguratorController;

        #endregion

        /// <summary>
        /// Passes the StuecklistenKonfiguration tab kind, the article view model and the shared
        /// context to the base; no controls are created here.
        /// </summary>
        public ArtikelStuecklisteDetailsTabPage(TabPage assignedTabPage, IArtikelVm artikelVm, IArtikelDetailsContext sharedContext,
            IArtikelStateNotificationInterceptorService artikelStateNotificationInterceptorService,
            IMessageWindowService messageWindowService,
            Action<IArtikelVm> openPreiskalkulationHandler)
            : base(ArtikeldetailsTabPage.StuecklistenKonfiguration, assignedTabPage, artikelVm, sharedContext)
        {
            _openPreisKalkulationHandler = openPreiskalkulationHandler;
            _artikelStateInterceptor = artikelStateNotificationInterceptorService;
            _messageWindowService = messageWindowService;
        }


        protected override void OnInitialize()
        {
            var artikelVm = ArtikelVm;
            var context = SharedContext;

            // The null check makes initialization run only once; a repeated call keeps the
            // existing view and controllers.
            if (MainControl is null)
            {
                MainControl = new ArtikelStuecklisteKonfiguratorView();

                // The Stueckliste control gets the callback directly, so it can open the price
                // calculation for an article view model.
                MainControl.StuecklisteControl.OpenPreisKalkulationHandler = OpenPreiskalkulationHandler;

                IntegrateControl(MainControl);

                // Both controllers share the same context and state interceptor; only the
                // configurator controller also receives the message window service.
                StuecklisteController = new ArtikelStuecklisteController(artikelVm, context, MainControl.StuecklisteControl, _artikelStateInterceptor);
                _konfiguratorController = new ArtikelKonfiguratorController(context, MainControl.KonfiguratorControl, _artikelStateInterceptor, _messageWindowService);
            }
        }

        protected override void OnActivateTab()
        {
            // Throws a NullReferenceException if the tab is activated before OnInitialize has
            // created the configurator controller.
            _konfiguratorController.LoadKonfigurationsGruppen();
        }
    }
}
