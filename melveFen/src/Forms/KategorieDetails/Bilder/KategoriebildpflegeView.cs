/*
 * Coordinates three image-list controls with one shared preview and one platform checklist. The
 * controls cover all images, output images and images of a single shop. Assigning DataSource wires
 * everything, and entering a tab makes that tab's control the active one. A selection change in
 * the active control updates the preview and recomputes which platform entries are checked.
 * Checking or unchecking a platform entry adds the active control's selected image to that
 * platform and shop, or removes it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails.LegacyCode;
using privaNix;
using melveFen.Forms.Bilder.Controls;
using melveFen.Forms.KategorieDetails.Resources;
using melveFen.Models.Bilder;
using prireTec.classes.solsaTec.cylatroPlattform;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.KategorieDetails.Bilder
{
    [ToolboxItem(false)]
    public partial class KategoriebildpflegeView : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Typed wrapper so the shop list's SelectedItem comes back as BildpflegeShopViewModel. It
        /// stays null in design mode because the constructor returns before creating it.
        /// </summary>
        private readonly TypedDataListView<BildpflegeShopViewModel> _typedListViewShops;
        /// <summary>
        /// Control whose selection drives the preview and the platform checks. It is set to
        /// ctrlBilderAlle in SetDataSources and replaced on each tab Enter.
        /// </summary>
        private KategoriebildpflegeControl _activeBilderControl;
        private KategoriebilderContext _dataSource;

        public KategoriebildpflegeView()
        {
            InitializeComponent();
            // Runs before the design-mode check, so the designer also shows localized tab texts.
            InitializeLocalizations();

            if (DesignMode)
            {
                return;
            }

            _typedListViewShops = new TypedDataListView<BildpflegeShopViewModel>(listViewShops);

            // All three controls write into the same preview control.
            ctrlBilderAlle.BildVorschauControl = ctrlBildVorschau;
            ctrlBilderAusgabe.BildVorschauControl = ctrlBildVorschau;
            ctrlBilderShop.BildVorschauControl = ctrlBildVorschau;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal KategoriebilderContext DataSource
        {
            get => _dataSource;
            // Expects a non-null context, since SetDataSources reads its Kategorie, Shops and
            // Plattformen right away.
            set
            {
                _dataSource = value;
                SetDataSources();
            }
        }

        private void SetDataSources()
        {
            ctrlBilderAlle.InitWithKategorieContext(DataSource);
            ctrlBilderAlle.DataSource = new KategoriebildpflegeControlDataSource(_dataSource.Kategorie, PlattformTyp.Alle);
            ctrlBilderAusgabe.InitWithKategorieContext(DataSource);
            ctrlBilderAusgabe.DataSource = new KategoriebildpflegeControlDataSource(_dataSource.Kategorie, PlattformTyp.Ausgabe);
            listViewShops.DataSource = _dataSource.Shops;

            // The designer does not add tabPageShops to tabControl, so the shops tab appears only
            // when at least one shop exists.
            if (_dataSource.Shops.Count > 0)
            {
                this.tabControl.Controls.Add(tabPageShops);
            }

            // The shop control is filled here only if the shop list already has a selection after
            // binding. Otherwise it is filled later by listViewShops_SelectionChanged.
            if (_typedListViewShops.SelectedItem != null)
            {
                ctrlBilderShop.InitWithKategorieContext(DataSource);
                ctrlBilderShop.DataSource = new KategoriebildpflegeControlDataSource(_dataSource.Kategorie, PlattformTyp.Shop, _typedListViewShops.SelectedItem.InterneShopnummer);
            }

            ctrlPlattformen.DataSource = _dataSource.Plattformen;
            ctrlPlattformen.DataSource.ListChanged += PlattformDataSourceOnListChanged;

            // The "all images" tab is the first tab, so its control starts as the active one.
            _activeBilderControl = ctrlBilderAlle;

            SetPlattformAktiv();
        }

        private void RefreshControls(KategoriebildViewModel kategoriebild)
        {
            // A null item clears the preview.
            ctrlBildVorschau.DataSource = kategoriebild == null ? null : kategoriebild.Bild;
            SetPlattformAktiv(kategoriebild);
        }

        private void SetPlattformAktiv()
        {
            SetPlattformAktiv(_activeBilderControl.SelectedItem);
        }

        private void SetPlattformAktiv(KategoriebildViewModel kategoriebild)
        {
            // Detaches the handler while Checked values are set here, so that this recomputation
            // is not treated as user input that adds or removes images.
            ctrlPlattformen.DataSource.ListChanged -= PlattformDataSourceOnListChanged;

            foreach (var kategoriebilderPlattformViewModel in ctrlPlattformen.DataSource)
            {
                if (kategoriebild == null)
                {
                    kategoriebilderPlattformViewModel.Checked = false;
                    continue;
                }

                // An entry is checked when the category holds an image with the same hash,
                // platform type and shop number. For example, an image with hash H that is stored
                // only for Ausgabe with shop 0 checks the Ausgabe entry and leaves a Shop entry
                // with shop 3 unchecked.
                kategoriebilderPlattformViewModel.Checked = _dataSource.Kategorie.Bilder.FirstOrDefault(a => a.Bild.Hash == kategoriebild.Bild.Hash &&
                                                                         a.InternerPlattformTyp == kategoriebilderPlattformViewModel.InternerPlattformTyp &&
                                                                         a.InterneShopNummer == kategoriebilderPlattformViewModel.InterneShopNummer) != null;
            }

            // With no selected image, every entry is unchecked and the list is disabled.
            ctrlPlattformen.Enabled = kategoriebild != null;
            ctrlPlattformen.DataSource.ListChanged += PlattformDataSourceOnListChanged;
        }

        private void PlattformDataSourceOnListChanged(object sender, ListChangedEventArgs listChangedEventArgs)
        {
            // Reacts only to changes of an item's Checked property. Added, removed or reset items
            // are ignored.
            if (listChangedEventArgs.ListChangedType == ListChangedType.ItemChanged && listChangedEventArgs.PropertyDescriptor.Name == BildpflegePlattformViewModel.PropertyNameChecked)
            {
                // NewIndex identifies which platform entry in the BindingList was toggled.
                var addedPlattform = ((BindingList<BildpflegePlattformViewModel>)sender)[listChangedEventArgs.NewIndex];

                if (addedPlattform.Checked)
                {
                    _activeBilderControl.AddSelectedItemToPlattformShop(addedPlattform.InternerPlattformTyp, addedPlattform.InterneShopNummer);
                }
                else
                {
                    _activeBilderControl.RemoveSelectedItemFromPlattformShop(addedPlattform.InternerPlattformTyp, addedPlattform.InterneShopNummer);
                }
            }
        }

        private void listViewShops_SelectionChanged(object sender, EventArgs e)
        {
            if (sender is DataListView listView)
            {
                if (listView.SelectedItem != null)
                {
                    // Rebuilds the shop control for the newly selected shop's number, then
                    // refreshes from that control's selection.
                    ctrlBilderShop.DataSource = new KategoriebildpflegeControlDataSource(_dataSource.Kategorie, PlattformTyp.Shop, ((BildpflegeShopViewModel)listView.SelectedItem).InterneShopnummer);

                    RefreshControls(ctrlBilderShop.SelectedItem);
                }
                else
                {
                    // RefreshControls(null) clears the preview and unchecks every entry.
                    // SetPlattformAktiv() then recomputes the checks from the active control, so
                    // another tab's selection keeps its checks while the preview stays empty.
                    ctrlBilderShop.DataSource = null; 

                    RefreshControls(null);
                    SetPlattformAktiv();
                }
            }
        }

        private void ctrlBilder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three controls share this handler, so events from controls other than the active
            // one are ignored.
            if (sender == _activeBilderControl)
            {
                RefreshControls(_activeBilderControl.SelectedItem);
            }
        }

        private void tabPageBilderAlle_Enter(object sender, EventArgs e)
        {
            // Switching tabs changes the target of platform toggles and refreshes the preview and
            // checks from this control's current selection.
            _activeBilderControl = ctrlBilderAlle;

            RefreshControls(ctrlBilderAlle.SelectedItem);
        }

        private void tabPageAusgabe_Enter(object sender, EventArgs e)
        {
            _activeBilderControl = ctrlBilderAusgabe;

            RefreshControls(ctrlBilderAusgabe.SelectedItem);
        }

        private void tabPageShops_Enter(object sender, EventArgs e)
        {
            _activeBilderControl = ctrlBilderShop;

            RefreshControls(ctrlBilderShop.SelectedItem);
        }

        public void InitializeLocalizations()
        {
            this.tabPageBilderAlle.Text = KategorieDetailsRessources.KategoriebilderTab_InitializeLocalizations_AlleTab_Ueberschrift;
            this.tabPageAusgabe.Text = KategorieDetailsRessources.KategoriebilderTab_InitializeLocalizations_AusgabeTab_Ueberschrift;
            this.tabPageShops.Text = KategorieDetailsRessources.KategoriebilderTab_InitializeLocalizations_OnlineshopsTab_Ueberschrift;
            // Text shown by the shop list when it has no entries.
            this.listViewShops.EmptyListMessage = KategorieDetailsRessources.KategoriebilderTab_InitializeLocalizations_OnlineshopListeLeer;
        }
    }
}
