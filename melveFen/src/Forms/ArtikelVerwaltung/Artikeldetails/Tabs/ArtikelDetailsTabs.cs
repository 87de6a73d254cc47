/*
 * Owns the wrapper objects for all article detail tabs and the WinForms TabControl that displays
 * them. The constructor builds one wrapper per ArtikeldetailsTabPage key from the given dictionary
 * of TabPage instances, collects them in a list and forwards each wrapper's RequestTabNavigation
 * through its own event. Callers hide and show TabPages by name, with the original position
 * remembered for reinsertion, select pages by enum value, look up a wrapper by enum value and
 * trigger its lazy initialization. Dispose unhooks and disposes every wrapper and then every
 * TabPage in the dictionary.
 */
using melveFen.ControllerClasses.ArtikelDetails.Shared;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.EventHandlers;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.ArtikelUebersicht.Bestand;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Hersteller;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelBestand;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Bestaende;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Preise;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Variationen;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelTyp;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.UserManagement.Contracts;
using CYLATRO.Wawi.VoucherCloud.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs
{
    internal sealed class ArtikelDetailsTabs : IDisposable
    {
        public event EventHandler<ArtikelDetailsTabNavigationEventArgs>? RequestTabNavigation;


        /// <summary>
        /// Every key read below must be present in artikeldetailsTabs, otherwise the indexer throws
        /// KeyNotFoundException. The dictionary reference itself is kept and is cleared in Dispose.
        /// </summary>
        public ArtikelDetailsTabs(Dictionary<ArtikeldetailsTabPage, TabPage> artikeldetailsTabs,
            IArtikelVm artikelVm,
            IArtikelDetailsContext artikelDetailsContext,
            IArtikeldetailsTabContentController varkombisController,
            IArtikeldetailsTabContentController stuecklisteController,
            IArtikeldetailsTabContentController artikelSonstigesController,
            IArtikeldetailsTabContentController verkaufskanaeleController,
            IArtikeldetailsTabContentController beschreibungenController,
            IArtikeldetailsTabContentController artikelLieferantenController,
            IMessageWindowService messageWindowService,
            IArtikeldetailsTabContentController attributeMerkmaleController,
            IUserAccountService userAccountService,
            IGutscheinImportService gutscheinImportService,
            IArtikeldetailsTabContentController bilderController,
            TabControl tabControl,
            IArtikelPreisFactory artikelPreisFactory,
            IArtikelLagerbestandService artikelLagerbestandService,
            IKundenRepository kundenRepository,
            IVariationsTypService variationsTypService,
            IHerstellerVerwaltung herstellerVerwaltung,
            IBestandTexteGenerator bestandTexteGenerator,
            IArtikeldetailsTabContentController verpackungenTabContentController,
            ILieferstatusTextService lieferstatusTextService)
        {
            _artikelDetailsTabControl = tabControl;
            _tabPageDictionary = artikeldetailsTabs;

            AttributeMerkmaleTab = new ArtikelAttributeMerkmaleDetailsTabPage(artikeldetailsTabs[ArtikeldetailsTabPage.AttributeMerkmale],
                artikelDetailsContext, attributeMerkmaleController);
            VariationenTab = new ArtikelVariationenDetailsTabPage(artikeldetailsTabs[ArtikeldetailsTabPage.Variationen],
                artikelVm,
                artikelDetailsContext, variationsTypService);
            SonstigesTab = new ArtikelSonstigesDetailsTabPage(artikeldetailsTabs[ArtikeldetailsTabPage.Sonstiges],
                artikelDetailsContext, artikelSonstigesController);
            AllgemeinTab = new ArtikelAllgemeinDetailsTabPage(artikeldetailsTabs[ArtikeldetailsTabPage.Allgemein], artikelDetailsContext,
                userAccountService,
                messageWindowService,
                gutscheinImportService,
                artikelVm,
                artikelPreisFactory,
                artikelLagerbestandService,
                kundenRepository,
                herstellerVerwaltung,
                bestandTexteGenerator,
                lieferstatusTextService);
            BilderTab = new BilderTabPage(artikeldetailsTabs[ArtikeldetailsTabPage.Bilder],
                artikelDetailsContext, bilderController);
            VariationsKombinationenTab = new ArtikelVariationsKombiDetailsTabPage(artikeldetailsTabs[ArtikeldetailsTabPage.Kombinationen],
                artikelDetailsContext, varkombisController);
            StuecklisteTabNeu = new ArtikelStuecklisteKonfiguratorDetailsTabPage(artikeldetailsTabs[ArtikeldetailsTabPage.Stueckliste],
                artikelDetailsContext, stuecklisteController);
            // Built after AllgemeinTab, StuecklisteTabNeu and SonstigesTab because the stock tab
            // receives those instances so it can initialize them before itself.
            BestaendeTab = new ArtikelBestaendeDetailsTabPage(artikeldetailsTabs[ArtikeldetailsTabPage.Bestaende],
                artikelDetailsContext, AllgemeinTab, StuecklisteTabNeu, SonstigesTab, artikelLagerbestandService);
            SonderpreiseTab = new ArtikelSonderpreiseDetailsTabPage(artikeldetailsTabs[ArtikeldetailsTabPage.Sonderpreise], artikelDetailsContext);
            DateienTab = new ArtikelDateienDetailsTabPage(artikeldetailsTabs[ArtikeldetailsTabPage.Dateien], artikelDetailsContext);
            EigeneFelderTab = new ArtikelEigeneFelderDetailsTabPage(artikeldetailsTabs[ArtikeldetailsTabPage.EigeneFelder], artikelDetailsContext);
            LieferantenTabNeu = new ArtikelLieferantenDetailsTabPageNeu(artikeldetailsTabs[ArtikeldetailsTabPage.Lieferanten],
                artikelDetailsContext, artikelLieferantenController);
            VerkaufskanaeleTab = new ArtikelVerkaufskanaeleDetailsTabPage(artikeldetailsTabs[ArtikeldetailsTabPage.Verkaufskanaele],
                artikelDetailsContext, verkaufskanaeleController);
            BeschreibungenNeuTab = new ArtikelBeschreibungDetailsTabPageNeu(artikeldetailsTabs[ArtikeldetailsTabPage.Beschreibung],
                artikelDetailsContext, beschreibungenController);
            AttributeMerkmaleTab = new ArtikelAttributeMerkmaleDetailsTabPage(artikeldetailsTabs[ArtikeldetailsTabPage.AttributeMerkmale],
                artikelDetailsContext, attributeMerkmaleController);
            VerpackungenTab = new VerpackungenDetailsTabPage(artikeldetailsTabs[ArtikeldetailsTabPage.Verpackungen], artikelDetailsContext, verpackungenTabContentController);

            
            // The list order is the order of event subscription and disposal. GetContent searches
            // this list with Single, so each ArtikeldetailsTabPage value that is looked up must
            // appear in it exactly once.
            _tabPages.Add(AllgemeinTab);
            _tabPages.Add(SonstigesTab);
            _tabPages.Add(AttributeMerkmaleTab);

            _tabPages.Add(BeschreibungenNeuTab);
            _tabPages.Add(VariationenTab);

            _tabPages.Add(BilderTab);

            _tabPages.Add(VariationsKombinationenTab);
            _tabPages.Add(StuecklisteTabNeu);
            _tabPages.Add(BestaendeTab);
            _tabPages.Add(SonderpreiseTab);
            _tabPages.Add(DateienTab);
            _tabPages.Add(LieferantenTabNeu);
            _tabPages.Add(EigeneFelderTab);
            _tabPages.Add(VerkaufskanaeleTab);
            _tabPages.Add(VerpackungenTab);

            // Child navigation requests are re-raised by this object through
            // HandleTabNavigationRequest with the same requested tab.
            foreach (var tabPage in _tabPages)
            {
                tabPage.RequestTabNavigation += HandleTabNavigationRequest;
            }
        }

        /// <summary>
        /// Typed accessors for the wrappers; BilderTab is exposed only as the base type.
        /// </summary>
        public VerpackungenDetailsTabPage VerpackungenTab { get; }
        internal ArtikelLieferantenDetailsTabPageNeu LieferantenTabNeu { get; }
        internal ArtikelBeschreibungDetailsTabPageNeu BeschreibungenNeuTab { get; }
        internal ArtikelAllgemeinDetailsTabPage AllgemeinTab { get; }
        internal ArtikelAttributeMerkmaleDetailsTabPage AttributeMerkmaleTab { get; }
        internal ArtikelVerkaufskanaeleDetailsTabPage VerkaufskanaeleTab { get; }
        internal ArtikelBestaendeDetailsTabPage BestaendeTab { get; }
        internal ArtikelDetailsTabPageBase BilderTab { get; }
        internal ArtikelDateienDetailsTabPage DateienTab { get; }
        internal ArtikelEigeneFelderDetailsTabPage EigeneFelderTab { get; }
        internal ArtikelSonderpreiseDetailsTabPage SonderpreiseTab { get; }
        internal ArtikelSonstigesDetailsTabPage SonstigesTab { get; }
        internal ArtikelVariationenDetailsTabPage VariationenTab { get; }
        internal ArtikelVariationsKombiDetailsTabPage VariationsKombinationenTab { get; }
        internal ArtikelStuecklisteKonfiguratorDetailsTabPage StuecklisteTabNeu { get; }

        /// <summary>
        /// Records the page under its Name only if no entry exists yet, then removes it from the
        /// control; for example, a page at index 4 is stored as 4, and ShowTabPage later inserts it
        /// back at 4.
        /// </summary>
        private void HideTabPage(TabPage page)
        {
            if (!_hiddenTabpages.ContainsKey(page.Name))
            {
                // IndexOf is read before Remove, so the stored value is the position among the
                // pages visible at that moment.
                _hiddenTabpages.Add(page.Name, new HiddenTabPageInfo(_artikelDetailsTabControl.TabPages.IndexOf(page), page));
            }

            _artikelDetailsTabControl.TabPages.Remove(page);
        }

        internal void ShowTabPage(string name)
        {
            // Unknown names and pages that are not hidden are ignored. The entry is dropped only
            // once the page is confirmed back in the control, so if it is not present the entry
            // stays.
            if (_hiddenTabpages.ContainsKey(name))
            {
                var tabPage = _hiddenTabpages[name].TabPage;
                var index = _hiddenTabpages[name].TabPageIndex;

                _artikelDetailsTabControl.TabPages.Insert(index, tabPage);
                if (_artikelDetailsTabControl.TabPages.Contains(tabPage))
                {
                    _hiddenTabpages.Remove(name);
                }
            }
        }

        /// <summary>
        /// The dictionary indexer throws for an enum value that has no TabPage.
        /// </summary>
        public void SelectTabPage(ArtikeldetailsTabPage tabPage)
        {
            _artikelDetailsTabControl.SelectedTab = GetTabPageFor(tabPage);
        }

        /// <summary>
        /// Hides every visible page that has the control as a direct child; a null control is
        /// ignored.
        /// </summary>
        public void HideTabPageWithContent(Control control)
        {
            if (control == null)
            {
                return;
            }

            foreach (TabPage tabPage in _artikelDetailsTabControl.TabPages)
            {
                if (tabPage.Controls.Contains(control))
                {
                    HideTabPage(tabPage.Name);
                }
            }
        }

        /// <summary>
        /// Matches by exact, case-sensitive Name and stops at the first match; a name not currently
        /// shown does nothing.
        /// </summary>
        public void HideTabPage(string name)
        {
            foreach (TabPage tabPage in _artikelDetailsTabControl.TabPages)
            {
                if (tabPage.Name.Equals(name))
                {
                    HideTabPage(tabPage);
                    break;
                }
            }
        }

        /// <summary>
        /// This only hides, never shows: a new article loses Bestaende, Kombinationen is hidden for
        /// every type, Kartonage articles lose Stueckliste and fulfillment network articles lose
        /// Variationen. A page that is already hidden is skipped because the name lookup no longer
        /// finds it.
        /// </summary>
        internal void HideUnnecessaryTabPages(IArtikelDetailsTyp artikelTyp)
        {
            if (artikelTyp.ArtikelKey.IsNew())
            {
                HideTabPage(GetTabPageFor(ArtikeldetailsTabPage.Bestaende).Name);
            }

            HideTabPage(GetTabPageFor(ArtikeldetailsTabPage.Kombinationen).Name);

            if (artikelTyp.IsKartonage)
            {
                HideTabPage(GetTabPageFor(ArtikeldetailsTabPage.Stueckliste).Name);
            }

            if (artikelTyp.IsFulfillmentNetzwerkArtikel)
            {
                HideTabPage(GetTabPageFor(ArtikeldetailsTabPage.Variationen).Name);
            }
        }

        /// <summary>
        /// Returns the WinForms page rather than the wrapper; GetContent returns the wrapper.
        /// </summary>
        public TabPage GetTabPageFor(ArtikeldetailsTabPage tabPage)
        {
            return _tabPageDictionary[tabPage];
        }

        /// <summary>
        /// Throws InvalidOperationException if the list holds no wrapper or more than one wrapper
        /// for the value, including after Dispose has cleared the list.
        /// </summary>
        public IArtikelDetailTabPage GetContent(ArtikeldetailsTabPage tabPage)
        {
            return _tabPages.Single(tp => tp.DetailsTabPage == tabPage);
        }

        private void RaiseRequestTabNavigation(ArtikeldetailsTabPage tabPage)
        {
            RequestTabNavigation?.Invoke(this, new ArtikelDetailsTabNavigationEventArgs(tabPage));
        }

        /// <summary>
        /// Replaces the sender with this object while passing the requested tab through unchanged.
        /// </summary>
        private void HandleTabNavigationRequest(object? sender, ArtikelDetailsTabNavigationEventArgs e)
        {
            RaiseRequestTabNavigation(e.RequestedTabPage);
        }

        /// <summary>
        /// The wrapper itself skips initialization that has already started; ConfigureAwait(true)
        /// resumes on the captured synchronization context.
        /// </summary>
        internal async Task InitializeTabIfNecessaryAsync(ArtikeldetailsTabPage tabPage)
        {
            await ((ArtikelDetailsTabPageBase)GetContent(tabPage)).InitializeAsync().ConfigureAwait(true);
        }

        private readonly TabControl _artikelDetailsTabControl;
        /// <summary>
        /// Keyed by TabPage.Name, so pages need distinct names for hide and show to work.
        /// </summary>
        private readonly Dictionary<string, HiddenTabPageInfo> _hiddenTabpages = new Dictionary<string, HiddenTabPageInfo>();
        private readonly IList<IArtikelDetailTabPage> _tabPages = new List<IArtikelDetailTabPage>();
        private readonly Dictionary<ArtikeldetailsTabPage, TabPage> _tabPageDictionary;
        /// <summary>
        /// Wrappers are unhooked and disposed before the TabPages in the dictionary, which are then
        /// disposed before the dictionary is cleared; the object is not usable afterwards.
        /// </summary>
        public void Dispose()
        {
            foreach (var tabPage in _tabPages)
            {
                tabPage.RequestTabNavigation -= HandleTabNavigationRequest;
                ((ArtikelDetailsTabPageBase)tabPage).Dispose();
            }

            _tabPages.Clear();

            foreach (var (_, tabPage) in _tabPageDictionary)
            {
                tabPage.Dispose();
            }

            _tabPageDictionary.Clear();
        }
    }
}
