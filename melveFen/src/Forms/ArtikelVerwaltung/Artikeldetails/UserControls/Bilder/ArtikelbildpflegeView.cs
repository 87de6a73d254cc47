/*
 * A user control for maintaining an article's images per sales platform. It shows one tab per
 * platform, each with an image list, plus a shared preview and a platform checklist on the right.
 * Setting DataSource adds the eBay and shop tabs when their lists are non-empty, then builds a
 * platform-specific data source for every image control. The image control of the tab entered last
 * is the active one: its selected image drives the preview and the checkboxes. Ticking or
 * unticking a platform adds the selected image to, or removes it from, that platform through the
 * active control.
 */
using CYLATRO.Common.Forms.ListView;
using lanvaFen.Serialization.Layout.Serializer;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using CYLATRO.Wawi.Contracts;
using privaNix;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Bilder.Controls;
using melveFen.Models.Bilder;
using ArtikeldetailsResources = melveFen.Forms.ArtikelVerwaltung.Resources.Artikeldetails;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder
{
    /// <summary>
    /// Hosts the tabs, the preview and the platform checklist, and keeps the preview and checkboxes
    /// in step with whichever image control is active.
    /// </summary>
    public class ArtikelbildpflegeView : cylatroUserControl, ILayoutSerializableBySerializer, ILocalizable
    {
        /// <summary>
        /// Typed wrappers around the eBay and shop list views, so SelectedItem can be read as the
        /// view-model type. They are created only at run time and stay null in the designer.
        /// </summary>
        private readonly TypedDataListView<BildpflegeEbayViewModel> _typedListViewEbay;
        private readonly TypedDataListView<BildpflegeShopViewModel> _typedListViewShops;

        /// <summary>
        /// Target of every checkbox change in the platform list. SetDataSources resets it to the
        /// "all" control, and each tab's Enter handler replaces it.
        /// </summary>
        private ArtikelbildpflegeControl _activeBilderControl = null;
        private ArtikelbilderContext     _dataSource;
        /// <summary>
        /// Whether the ListChanged handler was last requested on. When ctrlPlattformen receives a
        /// new list, the handler is reattached in this same state.
        /// </summary>
        private bool                     PlatformListenerActive;
        /// <summary>
        /// The image whose platform assignments were last written into the checkboxes. SetField
        /// compares against it, so refreshing the same image again skips the rewrite.
        /// </summary>
        private ArtikelbildViewModel     _currentArtikelBildForPlatformCheck = null;

        public ArtikelbildpflegeView()
        {
            InitializeComponent();
            InitializeLocalizations();

            // In the designer no context or list views exist to wire, so the constructor stops
            // here and none of the handlers below are attached.
            if (DesignMode)
            {
                return;
            }

            _typedListViewEbay = new TypedDataListView<BildpflegeEbayViewModel>(listViewEbay);
            _typedListViewShops = new TypedDataListView<BildpflegeShopViewModel>(listViewShops);

            // Die Bildvorschau wird bei allen Plattformen verwendet.
            ctrlBilderAlle.BildVorschauControl    = ctrlBildVorschau;
            ctrlBilderAmazon.BildVorschauControl  = ctrlBildVorschau;
            ctrlBilderAusgabe.BildVorschauControl = ctrlBildVorschau;
            ctrlBilderEbay.BildVorschauControl    = ctrlBildVorschau;
            ctrlBilderShop.BildVorschauControl    = ctrlBildVorschau;
            ctrlBilderWms.BildVorschauControl     = ctrlBildVorschau;

            // The Changing/Changed pair detaches the handler from the outgoing list before the
            // swap, then reattaches it to the new list in the last requested state.
            ctrlPlattformen.DataSourceChanged += CtrlPlattformenOnDataSourceChanged;
            ctrlPlattformen.DataSourceChanging += CtrlPlattformenOnDataSourceChanging;

            //Der AlleUserControl ist immer sichtbar und erhält daher kein Visible-Event
            ctrlBilderAlle.ActionRefreshDataSources.Run += (sender, args) => { SetDataSources(); };
        }

        /// <summary>
        /// Runs before ctrlPlattformen replaces its list, so the old list can no longer trigger add
        /// or remove calls on the active image control.
        /// </summary>
        private void CtrlPlattformenOnDataSourceChanging(object sender, EventArgs e)
        {
            if (ctrlPlattformen.DataSource != null)
            {
                ctrlPlattformen.DataSource.ListChanged -= PlattformDataSourceOnListChanged;
            }
        }

        private void CtrlPlattformenOnDataSourceChanged(object sender, EventArgs eventArgs)
        {
            ListenToPlattformDataSource(PlatformListenerActive);
        }

        /// <summary>
        /// Re-evaluated on every visibility change. The control is only enabled at run time, while
        /// visible, and when the current user holds the image-management right.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            Enabled = !DesignMode && Visible
                      && Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.MOD_ArtikelBilderVerwalten);
        }

        /// <summary>
        /// Rebuilds every image control's data source from the shared context. It needs _dataSource
        /// to be set first, and runs from the DataSource setter and from the "all" control's
        /// refresh action.
        /// </summary>
        private void SetDataSources()
        {
            ctrlBilderAlle.DataSource = new ArtikelbildpflegeControlDataSource(
                                                                                _dataSource.Context,
                                                                                prireTec.classes.solsaTec.cylatroPlattform.PlattformTyp.WaWi
                                                                               );

            ctrlBilderAmazon.DataSource = new ArtikelbildpflegeControlDataSource(
                                                                                  _dataSource.Context,
                                                                                  prireTec.classes.solsaTec.cylatroPlattform.PlattformTyp.Amazon
                                                                                 );

            ctrlBilderAusgabe.DataSource = new ArtikelbildpflegeControlDataSource(
                                                                                 _dataSource.Context,
                                                                                 prireTec.classes.solsaTec.cylatroPlattform.PlattformTyp.Ausgabe
                                                                                );

            ctrlBilderWms.DataSource = new ArtikelbildpflegeControlDataSource(
                                                                               _dataSource.Context,
                                                                               prireTec.classes.solsaTec.cylatroPlattform.PlattformTyp.WmsPacktischPlus
                                                                              );

            // The list is rebound before SelectedItem is read, so the eBay image control is built
            // for an account in the new list. With no selection, the control keeps its previous
            // source.
            listViewEbay.DataSource = _dataSource.EbayUser;
            if (_typedListViewEbay.SelectedItem != null)
            {
                ctrlBilderEbay.DataSource = new ArtikelbildpflegeControlDataSource(
                                                                                   _dataSource.Context,
                                                                                   prireTec.classes.solsaTec.cylatroPlattform.PlattformTyp.Ebay,
                                                                                   _typedListViewEbay.SelectedItem.InterneUsernummer
                                                                                  );
            }

            // Shop data sources also carry the platform type, shop number and connector flag of
            // the selected row, because shops can belong to different platform types.
            listViewShops.DataSource = _dataSource.Shops;
            var selectedShop = _typedListViewShops.SelectedItem;
            if (selectedShop != null)
            {
                ctrlBilderShop.DataSource =
                    new ArtikelbildpflegeControlDataSource(
                                                           _dataSource.Context,
                                                           selectedShop.PlattformTyp,
                                                           selectedShop.InterneShopnummer,
                                                           selectedShop.IstConnectorWebShop
                                                          );
            }

            // Assigning the list raises the Changing/Changed events above. The explicit call
            // afterwards forces the listener on, whatever state it was in before.
            ctrlPlattformen.DataSource = _dataSource.Plattformen;

            ListenToPlattformDataSource(true);

            //Initial immer ALLE-Control aktiv setzen
            _activeBilderControl = ctrlBilderAlle;

            //Plattform-Checkboxen für alle Bilder und Plattformen setzen.
            SetPlattformAktiv();
        }

        /// <summary>
        /// Assigns and returns true only when the value really differs. ReferenceEquals covers the
        /// same instance and both-null. The static Equals handles exactly one null without
        /// throwing. Example: null to null gives false; image A to a different, non-equal image B
        /// assigns B and gives true.
        /// </summary>
        private bool SetField<T>(ref T field, T newValue)
        {
            if (ReferenceEquals(field, newValue))
            {
                return false;
            }

            if (Equals(field, newValue))
            {
                return false;
            }

            field = newValue;
            return true;
        }

        /// <summary>
        /// A null image clears the preview through the null-conditional, and also unchecks and
        /// disables the platform list.
        /// </summary>
        private void RefreshControls(ArtikelbildViewModel artikelbild)
        {
            ctrlBildVorschau.DataSource = artikelbild?.Bild;
            SetPlattformAktiv(artikelbild);
        }

        /// <summary>
        /// Syncs the checkboxes to the selection of the currently active image control.
        /// </summary>
        private void SetPlattformAktiv()
        {
            SetPlattformAktiv(_activeBilderControl.SelectedItem);
        }

        /// <summary>
        /// The handler is always removed first, so repeated calls never subscribe it twice. Without
        /// a list, neither the subscription nor the flag changes.
        /// </summary>
        private void ListenToPlattformDataSource(bool active)
        {
            if (ctrlPlattformen.DataSource != null)
            {
                ctrlPlattformen.DataSource.ListChanged -= PlattformDataSourceOnListChanged;

                if (active)
                {
                    ctrlPlattformen.DataSource.ListChanged += PlattformDataSourceOnListChanged;
                }

                PlatformListenerActive = active;
            }
        }

        /// <summary>
        /// Nothing happens when the image equals the last one checked. The listener is detached
        /// while the Checked flags are written. Otherwise every programmatic write would be taken
        /// as a user tick and would add or remove images.
        /// </summary>
        private void SetPlattformAktiv(ArtikelbildViewModel artikelbild)
        {
            if (SetField(ref _currentArtikelBildForPlatformCheck, artikelbild))
            {
                ListenToPlattformDataSource(false);

                //Aktiv-Flag der Plattform anhand ausgewähltem Artikelbild setzen
                foreach (var artikelbilderPlattformViewModel in ctrlPlattformen.DataSource)
                {
                    if (artikelbild == null)
                    {
                        artikelbilderPlattformViewModel.Checked = false;
                    }
                    else
                    {
                        // A row is ticked when the article already holds an entry with the same
                        // image hash, platform type and platform number. Example: for hash H, the
                        // row with type 2 and shop 5 is ticked only if Artikel.Bilder contains an
                        // entry with H, type 2 and number 5.
                        var setBildVorhanden = _dataSource.Artikel.Bilder.FirstOrDefault(
                            a => a.Bild.Hash == artikelbild.Bild.Hash
                                 && a.InternerPlattformTyp == artikelbilderPlattformViewModel.InternerPlattformTyp
                                 && a.InternePlattformNummer == artikelbilderPlattformViewModel.InterneShopNummer
                        );

                        artikelbilderPlattformViewModel.Checked = setBildVorhanden != null;
                    }
                }

                // Ticking is only possible while an image is selected. The listener is reattached
                // unconditionally once all flags are set.
                ctrlPlattformen.Enabled = artikelbild != null;

                ListenToPlattformDataSource(true);
            }
        }

        /// <summary>
        /// Only reacts to a change of the Checked property on an existing row; adds, removes and
        /// resets of rows are ignored. NewIndex identifies the row within the BindingList that
        /// raised the event.
        /// </summary>
        private void PlattformDataSourceOnListChanged(object sender, ListChangedEventArgs listChangedEventArgs)
        {
            if (listChangedEventArgs.ListChangedType == ListChangedType.ItemChanged
                && listChangedEventArgs.PropertyDescriptor.Name == BildpflegePlattformViewModel.PropertyNameChecked)
            {
                var changedPlatform = ((BindingList<BildpflegePlattformViewModel>)sender)[listChangedEventArgs.NewIndex];

                if (changedPlatform.Checked)
                {
                    _activeBilderControl.AddSelectedItemToPlattformShop(
                        changedPlatform.InternerPlattformTyp, changedPlatform.InterneShopNummer
                    );
                }
                else
                {
                    _activeBilderControl.RemoveSelectedItemFromPlattformShop(
                        changedPlatform.InternerPlattformTyp, changedPlatform.InterneShopNummer
                    );
                }
            }
        }

        /// <summary>
        /// Rebuilds the eBay image control for the newly selected account and refreshes the preview
        /// from that control's selection. With no account selected, it clears the control and
        /// preview, then re-syncs the checkboxes to the active control's selection.
        /// </summary>
        private void listViewEbay_SelectionChanged(object sender, EventArgs e)
        {
            if (sender is DataListView)
            {
                if (((DataListView)sender).SelectedItem != null)
                {
                    ctrlBilderEbay.DataSource = new ArtikelbildpflegeControlDataSource(
                                                                                       _dataSource.Context,
                                                                                       prireTec.classes.solsaTec.cylatroPlattform.PlattformTyp
                                                                                                  .Ebay,
                                                                                       ((BildpflegeEbayViewModel)((DataListView)sender)
                                                                                       .SelectedItem)
                                                                                       .InterneUsernummer
                                                                                      );
                    RefreshControls(ctrlBilderEbay.SelectedItem);
                }
                else
                {
                    ctrlBilderEbay.DataSource = null;
                    RefreshControls(null);
                    SetPlattformAktiv();
                }
            }
        }

        /// <summary>
        /// The shop counterpart of the eBay handler. The selected row supplies the platform type,
        /// shop number and connector flag for the new data source.
        /// </summary>
        private void listViewShops_SelectionChanged(object sender, EventArgs e)
        {
            if (sender is DataListView listView)
            {
                if (listView.SelectedItem != null)
                {
                    var viewModel = (BildpflegeShopViewModel)listView.SelectedItem;

                    ctrlBilderShop.DataSource = new ArtikelbildpflegeControlDataSource(
                        _dataSource.Context,
                        viewModel.PlattformTyp,
                        viewModel.InterneShopnummer,
                        viewModel.IstConnectorWebShop
                    );

                    RefreshControls(ctrlBilderShop.SelectedItem);
                }
                else
                {
                    ctrlBilderShop.DataSource = null;
                    RefreshControls(null);
                    SetPlattformAktiv();
                }
            }
        }

        /// <summary>
        /// All image controls share this handler. Selection changes on inactive tabs are ignored,
        /// so only the visible tab drives the preview and checkboxes.
        /// </summary>
        private void ctrlBilder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == _activeBilderControl)
            {
                RefreshControls(_activeBilderControl.SelectedItem);
            }
        }

        #region Tab-Wechsel

        /// <summary>
        /// Entering a tab makes its image control active and immediately shows its selection. The
        /// same pattern repeats for each tab below.
        /// </summary>
        private void tabPageBilderAlle_Enter(object sender, EventArgs e)
        {
            _activeBilderControl = ctrlBilderAlle;
            RefreshControls(ctrlBilderAlle.SelectedItem);
        }

        private void tabPageAmazon_Enter(object sender, EventArgs e)
        {
            _activeBilderControl = ctrlBilderAmazon;
            RefreshControls(ctrlBilderAmazon.SelectedItem);
        }

        private void tabPageAusgabe_Enter(object sender, EventArgs e)
        {
            _activeBilderControl = ctrlBilderAusgabe;
            RefreshControls(ctrlBilderAusgabe.SelectedItem);
        }

        private void tabPageEbay_Enter(object sender, EventArgs e)
        {
            _activeBilderControl = ctrlBilderEbay;
            RefreshControls(ctrlBilderEbay.SelectedItem);
        }

        private void tabPageShops_Enter(object sender, EventArgs e)
        {
            _activeBilderControl = ctrlBilderShop;
            RefreshControls(ctrlBilderShop.SelectedItem);
        }

        private void tabPageWms_Enter(object sender, EventArgs e)
        {
            _activeBilderControl = ctrlBilderWms;
            RefreshControls(ctrlBilderWms.SelectedItem);
        }

        #endregion

        #region Designer / Layout

        /// <summary>
        /// Write-only entry point and must not be null, because its lists are read at once. The
        /// eBay and shop tabs are not part of the designer's tab collection. They are added only
        /// here, when their lists have entries, and before the data sources are built.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ArtikelbilderContext DataSource
        {
            set
            {
                _dataSource = value;
                if (_dataSource.EbayUser.Count > 0)
                {
                    tabControl.Controls.Add(tabPageEbay);
                }

                if (_dataSource.Shops.Count > 0)
                {
                    tabControl.Controls.Add(tabPageShops);
                }

                SetDataSources();
            }
        }

        #endregion

        #region Implementation of ILayoutSerializableBySerializer

        /// <summary>
        /// The layout-serializer hooks are present, but OnSerialize and OnDeserialize write and
        /// read no state.
        /// </summary>
        ILayoutSerializer ILayoutSerializableBySerializer.Serializer { get; set; }

        void ILayoutSerializableBySerializer.OnSerialize(ILayoutSerializerFactory factory)
        {

        }

        void ILayoutSerializableBySerializer.OnDeserialize(ILayoutSerializerFactory factory)
        {

        }

        #endregion

        /// <summary>
        /// Runs after InitializeComponent, so these resource texts replace the designer's literal
        /// captions and empty-list messages.
        /// </summary>
        public void InitializeLocalizations()
        {
            tabPageBilderAlle.Text =  ArtikeldetailsResources.TabBilder_TabAlle_Header;
            tabPageAmazon.Text = ArtikeldetailsResources.TabBilder_TabAmazon_Header;
            tabPageAusgabe.Text = ArtikeldetailsResources.TabBilder_TabAusgabe_Header;
            tabPageEbay.Text = ArtikeldetailsResources.TabBilder_TabEbay_Header;
            listViewEbay.EmptyListMessage = ArtikeldetailsResources.TabBilder_TabEbay_Tabelle_Wasserzeichen_WennLeer;
            tabPageWms.Text = ArtikeldetailsResources.TabBilder_TabWmsPacktisch_Header;
            tabPageShops.Text = ArtikeldetailsResources.TabBilder_TabOnlineshops_Header;
            listViewShops.EmptyListMessage = ArtikeldetailsResources.TabBilder_TabOnlineshops_Tabelle_Wasserzeichen_WennLeer;
        }

        #region Komponenten-Designer

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private BildVorschauControl ctrlBildVorschau;
        private BildpflegePlattformControl ctrlPlattformen;
        private TabControl tabControl;
        private TabPage tabPageBilderAlle;
        private TabPage tabPageEbay;
        private TabPage tabPageShops;
        private TabPage tabPageAmazon;
        private TabPage tabPageAusgabe;
        private TabPage tabPageWms;
        private ArtikelbildpflegeControl ctrlBilderAlle;
        private TableLayoutPanel tableLayoutPanelEbay;
        private DataListView listViewEbay;
        private ArtikelbildpflegeControl ctrlBilderEbay;
        private TableLayoutPanel tableLayoutPanelShops;
        private DataListView listViewShops;
        private ArtikelbildpflegeControl ctrlBilderShop;
        private ArtikelbildpflegeControl ctrlBilderAmazon;
        private ArtikelbildpflegeControl ctrlBilderAusgabe;
        private ArtikelbildpflegeControl ctrlBilderWms;

        /// <summary>
        /// The usual designer dispose pattern: the component container is released only during
        /// explicit disposal, then the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-column grid. The tab control spans both rows on the left. The right
        /// column is 260 px wide, with the preview in a 250 px row above the platform checklist.
        /// The eBay and shop pages are built here, each with a 170 px list beside its image
        /// control, but they are not added to the tab control.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            ctrlBildVorschau = new BildVorschauControl();
            ctrlPlattformen = new BildpflegePlattformControl();
            tabControl = new TabControl();
            tabPageBilderAlle = new TabPage();
            ctrlBilderAlle = new ArtikelbildpflegeControl();
            tabPageAmazon = new TabPage();
            ctrlBilderAmazon = new ArtikelbildpflegeControl();
            tabPageAusgabe = new TabPage();
            ctrlBilderAusgabe = new ArtikelbildpflegeControl();
            tabPageEbay = new TabPage();
            tableLayoutPanelEbay = new TableLayoutPanel();
            listViewEbay = new DataListView();
            ctrlBilderEbay = new ArtikelbildpflegeControl();
            tabPageWms = new TabPage();
            ctrlBilderWms = new ArtikelbildpflegeControl();
            tabPageShops = new TabPage();
            tableLayoutPanelShops = new TableLayoutPanel();
            listViewShops = new DataListView();
            ctrlBilderShop = new ArtikelbildpflegeControl();
            tableLayoutPanel1.SuspendLayout();
            tabControl.SuspendLayout();
            tabPageBilderAlle.SuspendLayout();
            tabPageAmazon.SuspendLayout();
            tabPageAusgabe.SuspendLayout();
            tabPageWms.SuspendLayout();
            tabPageShops.SuspendLayout();
            tableLayoutPanelShops.SuspendLayout();
            SuspendLayout();
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260F));
            tableLayoutPanel1.Controls.Add(ctrlBildVorschau, 1, 0);
            tableLayoutPanel1.Controls.Add(ctrlPlattformen, 1, 1);
            tableLayoutPanel1.Controls.Add(tabControl, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 250F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(741, 400);
            tableLayoutPanel1.TabIndex = 0;
            //
            // ctrlBildVorschau
            //
            ctrlBildVorschau.Dock = DockStyle.Fill;
            ctrlBildVorschau.Location = new Point(484, 3);
            ctrlBildVorschau.Name = "ctrlBildVorschau";
            ctrlBildVorschau.Size = new Size(254, 244);
            ctrlBildVorschau.TabIndex = 1;
            //
            // ctrlPlattformen
            //
            ctrlPlattformen.DataSource = null;
            ctrlPlattformen.Dock = DockStyle.Fill;
            ctrlPlattformen.Location = new Point(484, 253);
            ctrlPlattformen.Name = "ctrlPlattformen";
            ctrlPlattformen.Size = new Size(254, 144);
            ctrlPlattformen.TabIndex = 2;
            //
            // tabControl
            //
            tabControl.Controls.Add(tabPageBilderAlle);
            tabControl.Controls.Add(tabPageAmazon);
            tabControl.Controls.Add(tabPageAusgabe);
            tabControl.Controls.Add(tabPageWms);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new Point(3, 3);
            tabControl.Name = "tabControl";
            tableLayoutPanel1.SetRowSpan(tabControl, 2);
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(475, 394);
            tabControl.TabIndex = 0;
            //
            // tabPageBilderAlle
            //
            tabPageBilderAlle.Controls.Add(ctrlBilderAlle);
            tabPageBilderAlle.Location = new Point(4, 22);
            tabPageBilderAlle.Name = "tabPageBilderAlle";
            tabPageBilderAlle.Size = new Size(467, 368);
            tabPageBilderAlle.TabIndex = 0;
            tabPageBilderAlle.Text = "Alle";
            tabPageBilderAlle.UseVisualStyleBackColor = true;
            tabPageBilderAlle.Enter += tabPageBilderAlle_Enter;
            //
            // ctrlBilderAlle
            //
            ctrlBilderAlle.ButtonsEnabled = true;
            ctrlBilderAlle.Dock = DockStyle.Fill;
            ctrlBilderAlle.Location = new Point(0, 0);
            ctrlBilderAlle.MultiSelected = false;
            ctrlBilderAlle.Name = "ctrlBilderAlle";
            ctrlBilderAlle.Size = new Size(467, 368);
            ctrlBilderAlle.TabIndex = 0;
            ctrlBilderAlle.SelectedIndexChanged += ctrlBilder_SelectedIndexChanged;
            //
            // tabPageAmazon
            //
            tabPageAmazon.Controls.Add(ctrlBilderAmazon);
            tabPageAmazon.Location = new Point(4, 22);
            tabPageAmazon.Name = "tabPageAmazon";
            tabPageAmazon.Size = new Size(467, 368);
            tabPageAmazon.TabIndex = 3;
            tabPageAmazon.Text = "Amazon";
            tabPageAmazon.UseVisualStyleBackColor = true;
            tabPageAmazon.Enter += tabPageAmazon_Enter;
            //
            // ctrlBilderAmazon
            //
            ctrlBilderAmazon.ButtonsEnabled = true;
            ctrlBilderAmazon.Dock = DockStyle.Fill;
            ctrlBilderAmazon.Location = new Point(0, 0);
            ctrlBilderAmazon.MultiSelected = false;
            ctrlBilderAmazon.Name = "ctrlBilderAmazon";
            ctrlBilderAmazon.Size = new Size(467, 368);
            ctrlBilderAmazon.TabIndex = 0;
            ctrlBilderAmazon.SelectedIndexChanged += ctrlBilder_SelectedIndexChanged;
            //
            // tabPageAusgabe
            //
            tabPageAusgabe.Controls.Add(ctrlBilderAusgabe);
            tabPageAusgabe.Location = new Point(4, 22);
            tabPageAusgabe.Name = "tabPageAusgabe";
            tabPageAusgabe.Size = new Size(467, 368);
            tabPageAusgabe.TabIndex = 4;
            tabPageAusgabe.Text = "Ausgabe";
            tabPageAusgabe.UseVisualStyleBackColor = true;
            tabPageAusgabe.Enter += tabPageAusgabe_Enter;
            //
            // ctrlBilderAusgabe
            //
            ctrlBilderAusgabe.ButtonsEnabled = true;
            ctrlBilderAusgabe.Dock = DockStyle.Fill;
            ctrlBilderAusgabe.Location = new Point(0, 0);
            ctrlBilderAusgabe.MultiSelected = false;
            ctrlBilderAusgabe.Name = "ctrlBilderAusgabe";
            ctrlBilderAusgabe.Size = new Size(467, 368);
            ctrlBilderAusgabe.TabIndex = 0;
            ctrlBilderAusgabe.SelectedIndexChanged += ctrlBilder_SelectedIndexChanged;
            //
            // tabPageEbay
            //
            tabPageEbay.Controls.Add(tableLayoutPanelEbay);
            tabPageEbay.Location = new Point(4, 22);
            tabPageEbay.Name = "tabPageEbay";
            tabPageEbay.Size = new Size(467, 368);
            tabPageEbay.TabIndex = 1;
            tabPageEbay.Text = "eBay";
            tabPageEbay.UseVisualStyleBackColor = true;
            tabPageEbay.Enter += tabPageEbay_Enter;
            //
            // tableLayoutPanelEbay
            //
            tableLayoutPanelEbay.ColumnCount = 2;
            tableLayoutPanelEbay.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            tableLayoutPanelEbay.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelEbay.Controls.Add(listViewEbay, 0, 0);
            tableLayoutPanelEbay.Controls.Add(ctrlBilderEbay, 1, 0);
            tableLayoutPanelEbay.Dock = DockStyle.Fill;
            tableLayoutPanelEbay.Location = new Point(0, 0);
            tableLayoutPanelEbay.Name = "tableLayoutPanelEbay";
            tableLayoutPanelEbay.RowCount = 1;
            tableLayoutPanelEbay.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelEbay.Size = new Size(467, 368);
            tableLayoutPanelEbay.TabIndex = 0;
            //
            // listViewEbay
            //
            listViewEbay.AllowRearrangingDragAndDrop = false;
            listViewEbay.AutoSelectAddedItem = true;
            listViewEbay.AutoSelectFirstItem = true;
            listViewEbay.AutoSelectNextItemAfterRemoval = true;
            listViewEbay.CheckBoxes = false;
            listViewEbay.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            listViewEbay.DataMember = "";
            listViewEbay.DataSource = null;
            listViewEbay.Dock = DockStyle.Fill;
            listViewEbay.EditCommand = null;
            listViewEbay.EmptyListMessage = "Keine eBay-Accounts vorhanden.";
            listViewEbay.Filter = null;
            listViewEbay.InfoText = null;
            listViewEbay.IsLoading = false;
            listViewEbay.Location = new Point(3, 3);
            listViewEbay.MultiSelect = true;
            listViewEbay.Name = "listViewEbay";
            listViewEbay.RemoveCommand = null;
            listViewEbay.SelectedItem = null;
            listViewEbay.Size = new Size(164, 362);
            listViewEbay.TabIndex = 0;
            listViewEbay.SelectionChanged += listViewEbay_SelectionChanged;
            //
            // ctrlBilderEbay
            //
            ctrlBilderEbay.ButtonsEnabled = true;
            ctrlBilderEbay.Dock = DockStyle.Fill;
            ctrlBilderEbay.Location = new Point(170, 0);
            ctrlBilderEbay.Margin = new Padding(0);
            ctrlBilderEbay.MultiSelected = false;
            ctrlBilderEbay.Name = "ctrlBilderEbay";
            ctrlBilderEbay.Size = new Size(300, 368);
            ctrlBilderEbay.TabIndex = 1;
            ctrlBilderEbay.SelectedIndexChanged += ctrlBilder_SelectedIndexChanged;
            //
            // tabPageWms
            //
            tabPageWms.Controls.Add(ctrlBilderWms);
            tabPageWms.Location = new Point(4, 22);
            tabPageWms.Name = "tabPageWms";
            tabPageWms.Size = new Size(467, 368);
            tabPageWms.TabIndex = 5;
            tabPageWms.Text = "WMS/Packtisch+";
            tabPageWms.UseVisualStyleBackColor = true;
            tabPageWms.Enter += tabPageWms_Enter;
            //
            // ctrlBilderWms
            //
            ctrlBilderWms.ButtonsEnabled = true;
            ctrlBilderWms.Dock = DockStyle.Fill;
            ctrlBilderWms.Location = new Point(0, 0);
            ctrlBilderWms.MultiSelected = false;
            ctrlBilderWms.Name = "ctrlBilderWms";
            ctrlBilderWms.Size = new Size(467, 368);
            ctrlBilderWms.TabIndex = 0;
            ctrlBilderWms.SelectedIndexChanged += ctrlBilder_SelectedIndexChanged;
            //
            // tabPageShops
            //
            tabPageShops.Controls.Add(tableLayoutPanelShops);
            tabPageShops.Location = new Point(4, 22);
            tabPageShops.Name = "tabPageShops";
            tabPageShops.Size = new Size(467, 368);
            tabPageShops.TabIndex = 1;
            tabPageShops.Text = "Verkaufskanäle";
            tabPageShops.UseVisualStyleBackColor = true;
            tabPageShops.Enter += tabPageShops_Enter;
            //
            // tableLayoutPanelShops
            //
            tableLayoutPanelShops.ColumnCount = 2;
            tableLayoutPanelShops.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            tableLayoutPanelShops.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelShops.Controls.Add(listViewShops, 0, 0);
            tableLayoutPanelShops.Controls.Add(ctrlBilderShop, 1, 0);
            tableLayoutPanelShops.Dock = DockStyle.Fill;
            tableLayoutPanelShops.Location = new Point(0, 0);
            tableLayoutPanelShops.Name = "tableLayoutPanelShops";
            tableLayoutPanelShops.RowCount = 1;
            tableLayoutPanelShops.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelShops.Size = new Size(467, 368);
            tableLayoutPanelShops.TabIndex = 0;
            //
            // listViewShops
            //
            listViewShops.AllowRearrangingDragAndDrop = false;
            listViewShops.AutoSelectAddedItem = true;
            listViewShops.AutoSelectFirstItem = true;
            listViewShops.AutoSelectNextItemAfterRemoval = true;
            listViewShops.CheckBoxes = false;
            listViewShops.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            listViewShops.DataMember = "";
            listViewShops.DataSource = null;
            listViewShops.Dock = DockStyle.Fill;
            listViewShops.EditCommand = null;
            listViewShops.EmptyListMessage = "Keine Onlineshops vorhanden.";
            listViewShops.Filter = null;
            listViewShops.InfoText = null;
            listViewShops.IsLoading = false;
            listViewShops.Location = new Point(3, 3);
            listViewShops.MultiSelect = true;
            listViewShops.Name = "listViewShops";
            listViewShops.RemoveCommand = null;
            listViewShops.SelectedItem = null;
            listViewShops.Size = new Size(164, 362);
            listViewShops.TabIndex = 0;
            listViewShops.SelectionChanged += listViewShops_SelectionChanged;
            //
            // ctrlBilderShop
            //
            ctrlBilderShop.ButtonsEnabled = true;
            ctrlBilderShop.Dock = DockStyle.Fill;
            ctrlBilderShop.Location = new Point(170, 0);
            ctrlBilderShop.Margin = new Padding(0);
            ctrlBilderShop.MultiSelected = false;
            ctrlBilderShop.Name = "ctrlBilderShop";
            ctrlBilderShop.Size = new Size(300, 368);
            ctrlBilderShop.TabIndex = 1;
            ctrlBilderShop.SelectedIndexChanged += ctrlBilder_SelectedIndexChanged;
            //
            // ArtikelbildpflegeView
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "ArtikelbildpflegeView";
            Size = new Size(741, 400);
            tableLayoutPanel1.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            tabPageBilderAlle.ResumeLayout(false);
            tabPageAmazon.ResumeLayout(false);
            tabPageAusgabe.ResumeLayout(false);
            tabPageEbay.ResumeLayout(false);
            tableLayoutPanelEbay.ResumeLayout(false);
            tabPageWms.ResumeLayout(false);
            tabPageShops.ResumeLayout(false);
            tableLayoutPanelShops.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
