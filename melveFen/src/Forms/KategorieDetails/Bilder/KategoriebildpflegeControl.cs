/*
 * Provides a WinForms panel for maintaining the images of one category, shown for one platform
 * type and shop number taken from the assigned data source. Assigning DataSource copies the
 * matching category images into a binding list of view models that feeds the list view, and every
 * add, replace or delete writes to DataSource.Kategoriebilder first and then updates that list by
 * hand. Images are compared by Bild.Hash, and each platform/shop pair numbers its images by taking
 * the highest Nummer plus one. Adding under the internal Wawi platform copies the image to every
 * output channel from InitWithKategorieContext, so that call must come before adding there. Any
 * other platform also gets a Wawi entry at shop 0.
 */
namespace melveFen.Forms.KategorieDetails.Bilder
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using privaNix;
    using BrightIdeasSoftware;
    using CYLATRO.Infrastructure.Ioc;
    using melveFen.Forms.Bilder;
    using melveFen.Forms.Bilder.Controls;
    using melveFen.Forms.Bilder.Import;
    using melveFen.Forms.Bilder.Resources;
    using melveFen.Forms.KategorieDetails.Bilder.Contracts;
    using melveFen.Forms.KategorieDetails.Resources;
    using prireTec.classes.DBClasses;
    using prireTec.classes.solsaTec;
    using prireTec.classes.solsaTec.cylatroPlattform;
    using prireTec.classes.Models.Artikeldetails.AusgabeWege;
    using prireTec.classes.Models.Artikeldetails.Bilder;
    using prireTec.classes.Models.Bilder;
    using prireTec.classes.Models.Kategoriedetails;
    using lanvaFen.Image;
    using cylatroWPContainer;
    using CYLATRO.Common.Forms.ListView;
    using CYLATRO.Common.Forms.ListView.Common;
    using CYLATRO.Framework.Core.Attributes.Helper.Forms;
    using CYLATRO.Common.Forms.ListView.Events;
    using CYLATRO.Common.Forms.ListView.Internal.Wrapper;
    using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails.LegacyCode;
    using CYLATRO.Wawi.Contracts;
    using CYLATRO.Wawi.Contracts.Windows;

    /// <summary>
    /// Hidden from the designer toolbox. The button states follow the data source, the current
    /// selection and the external ButtonsEnabled switch, and are recomputed on each of those
    /// changes.
    /// </summary>
    [ToolboxItem(false)]
    public class KategoriebildpflegeControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Public preview control assigned from outside; when it is set, replacing an image also
        /// pushes the new Bild into its DataSource.
        /// </summary>
        public BildVorschauControl BildVorschauControl;
        /// <summary>
        /// Output channels (platform type plus shop key) that a new image is copied to when the
        /// data source is on the Wawi platform; remains null until InitWithKategorieContext runs.
        /// </summary>
        private IList<IAusgabeWeg> _ausgabeWege;
        /// <summary>
        /// Typed wrapper over listView that gives access to the selected KategoriebildViewModel.
        /// </summary>
        private readonly TypedDataListView<KategoriebildViewModel> _typedListView;
        /// <summary>
        /// External permission switch; every button is disabled while it is false, whatever the
        /// selection.
        /// </summary>
        private bool _buttonsEnabled;
        private KategoriebildpflegeControlDataSource _dataSource;
        /// <summary>
        /// View models shown in the list; replaced by a new instance on each DataSource assignment,
        /// so handlers are attached to the current instance only.
        /// </summary>
        private BindingList<KategoriebildViewModel> _viewModelList;
        /// <summary>
        /// Creates the category image records; resolved in the constructor and left null in design
        /// mode.
        /// </summary>
        private readonly ILegacyKategorieObjectFactory _legacyKategorieObjectFactory;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private DataListView listView;
        private FlowLayoutPanel CommandsFlowlayout;
        private Button btnExport;
        private Button btnDelete;
        private SplitButton btnAdd;
        private ContextMenuStrip contextMenuStripAdd;
        private ToolStripMenuItem ausDateiToolStripMenuItem;
        private ToolStripMenuItem vonURLToolStripMenuItem;
        private Button btnReplace;

        /// <summary>
        /// The constructor stops after localization in design mode, so the factory, the typed list
        /// view and the binding list stay null inside the designer.
        /// </summary>
        public KategoriebildpflegeControl()
        {
            InitializeComponent();
            InitializeLocalizations();

            if (DesignMode)
            {
                return;
            }

            _legacyKategorieObjectFactory = this.GetDependencyResolver().GetInstance<ILegacyKategorieObjectFactory>();
            _typedListView = new TypedDataListView<KategoriebildViewModel>(this.listView);
            _viewModelList = new BindingList<KategoriebildViewModel>();

            // The list view's own remove command goes through Remove as well, so it obeys the same
            // btnDelete.Enabled check as the delete button.
            this.listView.RemoveCommand = new CYLATRO.Mvvm.Command.DelegateCommand(this.Remove);
        }

        /// <summary>
        /// Raised after each list selection change, once the button states have been refreshed.
        /// </summary>
        public event EventHandler SelectedIndexChanged;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public KategoriebildpflegeControlDataSource DataSource
        {
            get => _dataSource;
            // The handler is detached from the old list before the list is replaced, so edits in a
            // discarded list no longer trigger the duplicate-number check.
            set
            {
                if (_dataSource != null)
                {
                    _viewModelList.ListChanged -= ViewModelListOnListChanged;
                }

                _dataSource = value;

                // Runs before the new list is bound, so the selection taken into account here is
                // still the one from the previous binding.
                this.SetButtonsEnabled();
                _viewModelList = new BindingList<KategoriebildViewModel>();
                if (_dataSource != null)
                {
                    // Only images whose platform type and shop number both match the data source's
                    // own pair are shown; entries for other channels stay in Kategoriebilder but
                    // are not listed.
                    foreach (var kategoriebild in _dataSource.Kategoriebilder.Where(b =>
                                 b.InternerPlattformTyp == _dataSource.InternerPlattformTyp &&
                                 b.InterneShopNummer == _dataSource.InterneShopNummer))
                    {
                        KategoriebildViewModel viewModel = new KategoriebildViewModel(kategoriebild);
                        _viewModelList.Add(viewModel);
                    }

                    _viewModelList.ListChanged += ViewModelListOnListChanged;
                }

                this.listView.DataSource = _viewModelList;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public KategoriebildViewModel SelectedItem => _typedListView.SelectedItem;

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ButtonsEnabled
        {
            get => _buttonsEnabled;
            set
            {
                _buttonsEnabled = value;
                SetButtonsEnabled();
            }
        }

        /// <summary>
        /// Copies the selected image into another platform/shop pair. The new record goes only into
        /// Kategoriebilder; this method does not add a view model to the visible list.
        /// </summary>
        public void AddSelectedItemToPlattformShop(PlattformTyp plattformTyp, int shopnummer)
        {
            if (this.SelectedItem == null)
            {
                return;
            }

            // Does nothing if that pair already holds an image with the same hash, which keeps one
            // entry per hash and pair.
            if (this._dataSource.Kategoriebilder.Any(a =>
                    a.InternerPlattformTyp == plattformTyp &&
                    a.InterneShopNummer == shopnummer &&
                    a.Bild.Hash == this.SelectedItem.Bild.Hash))
            {
                return;
            }

            var bild = this.SelectedItem.Bild;
            var kategoriebild = _legacyKategorieObjectFactory.CreateKategoriebild(bild, _dataSource.Kategorie.Pk, plattformTyp, shopnummer);
            // Numbering is per pair: with existing Nummer values 1, 2 and 4 the new entry gets 5,
            // and an empty pair starts at 1.
            var last = this._dataSource.Kategoriebilder
                .Where(a =>
                    a.InternerPlattformTyp == plattformTyp &&
                    a.InterneShopNummer == shopnummer)
                .OrderByDescending(a => a.Nummer)
                .FirstOrDefault();

            if (last != null)
            {
                kategoriebild.Nummer = last.Nummer + 1;
            }
            else
            {
                kategoriebild.Nummer = 1;
            }

            this._dataSource.Kategoriebilder.Add(kategoriebild);
        }

        /// <summary>
        /// Removes the selected image's entry for the given pair from Kategoriebilder; the visible
        /// list is not touched here.
        /// </summary>
        public void RemoveSelectedItemFromPlattformShop(PlattformTyp plattformTyp, int shopnummer)
        {
            if (this.SelectedItem == null)
            {
                return;
            }

            // SingleOrDefault throws if more than one entry in the pair carries the same hash, so
            // this depends on the one-per-hash rule kept by the add paths.
            var query = this._dataSource.Kategoriebilder.SingleOrDefault(a =>
                a.InternerPlattformTyp == plattformTyp &&
                a.InterneShopNummer == shopnummer &&
                a.Bild.Hash == this.SelectedItem.Bild.Hash);

            if (query != null)
            {
                this._dataSource.Kategoriebilder.Remove(query);
            }
        }

        internal void InitWithKategorieContext(KategoriebilderContext context)
        {
            this._ausgabeWege = context.AusgabeWege;
        }

        /// <summary>
        /// Add needs only a data source and the switch. Delete also requires a selection and the
        /// Wawi platform, so images cannot be deleted from a platform-specific view. Export and
        /// Replace need a selection and the switch.
        /// </summary>
        private void SetButtonsEnabled()
        {
            bool itemSelected = this._dataSource != null && this.SelectedItem != null;

            this.btnAdd.Enabled = this._dataSource != null && _buttonsEnabled;
            this.btnDelete.Enabled = itemSelected &&
                                     (this._dataSource.InternerPlattformTyp == PlattformTyp.Interne_Wawi) &&
                                     (_buttonsEnabled);
            this.btnExport.Enabled = itemSelected && _buttonsEnabled;
            this.btnReplace.Enabled = itemSelected && _buttonsEnabled;
            // The empty-list text tells the user whether adding is currently possible; this
            // replaces the text set in InitializeLocalizations.
            this.listView.EmptyListMessage = btnAdd.Enabled
                ? KategorieDetailsRessources.KategoriebilderTab_BilderListeLeerButtonsEnabled
                : KategorieDetailsRessources.KategoriebilderTab_BilderListeLeerButtonsDisabled;
        }

        /// <summary>
        /// Checks a sort number after it has been edited in the list. Only ItemChanged events for
        /// the Nummer property are looked at, and adds, removes and other property edits pass
        /// straight through.
        /// </summary>
        private void ViewModelListOnListChanged(object sender, ListChangedEventArgs listChangedEventArgs)
        {
            if (listChangedEventArgs.ListChangedType != ListChangedType.ItemChanged)
            {
                return;
            }

            if (listChangedEventArgs.PropertyDescriptor.Name != KategoriebildViewModel.PropertyNameNummer)
            {
                return;
            }

            //item posChanged
            var viewModel = ((BindingList<KategoriebildViewModel>)sender)[listChangedEventArgs.NewIndex];
            if (viewModel == null)
            {
                return;
            }

            // A number that is already used by another row of the list is rejected: with rows 1, 2
            // and 3, setting the third to 2 gives two matches, so an error message is shown and
            // the row returns to its last accepted value (3).
            if (_viewModelList.Where(b => b.Nummer == viewModel.Nummer).ToList().Count > 1)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(KategorieDetailsRessources.KategoriebilderTab_BilderListeFehlermeldung_Message, KategorieDetailsRessources.KategoriebilderTab_BilderListeFehlermeldung_Title, false);
                viewModel.Nummer = viewModel.NummerVorEingabe;
            }
            else
            {
                // A unique number is accepted and stored as the value to fall back to on the next
                // rejected edit.
                viewModel.NummerVorEingabe = viewModel.Nummer;
            }
        }

        /// <summary>
        /// Drops the view model that shows this record, matched by image hash, so the list stays in
        /// step with Kategoriebilder. It must run before the record leaves the collection.
        /// </summary>
        private void KategoriebilderOnBeforeRemoveItem(IKategoriebild kategoriebild)
        {
            if (kategoriebild == null)
            {
                return;
            }

            var viewModel = _viewModelList.FirstOrDefault(v => v.Bild.Hash == kategoriebild.Bild.Hash);
            if (viewModel != null)
            {
                _viewModelList.Remove(viewModel);
            }
        }

        /// <summary>
        /// Adds a view model for a newly created record when the record's shop number matches the
        /// data source, and either its platform type matches or the data source itself is on Wawi.
        /// </summary>
        private void AfterKategoriebildAdded(IKategoriebild kategoriebild)
        {
            var isSamePlattformTyp = kategoriebild.InternerPlattformTyp == this._dataSource.InternerPlattformTyp;
            var isWawiPlattform = this._dataSource.InternerPlattformTyp == PlattformTyp.Interne_Wawi;
            var isSameShopNummer = kategoriebild.InterneShopNummer == this._dataSource.InterneShopNummer;

            // Example: with a Wawi data source at shop 0, a new record for another platform at
            // shop 0 is listed, while one at shop 3 is skipped by the shop check below.
            if (!isSamePlattformTyp && !isWawiPlattform)
            {
                return;
            }

            if (!isSameShopNummer)
            {
                return;
            }

            var viewModel = new KategoriebildViewModel(kategoriebild);
            _viewModelList.Add(viewModel);
        }

        /// <summary>
        /// The sort number and status columns are added only when the data source is on the Shop3
        /// platform; for every other platform the generated columns are left as they are.
        /// </summary>
        private void listView_ColumnsGenerated(object sender, ColumnsGeneratedEventArgs e)
        {
            if (this.DataSource == null)
            {
                return;
            }

            if (this.DataSource.InternerPlattformTyp == PlattformTyp.Interne_Shop3)
            {
                e.Columns.Add(ListViewColumnSotierungsnummerText());
            }

            if (this.DataSource.InternerPlattformTyp == PlattformTyp.Interne_Shop3)
            {
                e.Columns.Add(ListViewColumnStatusText());
            }
        }

        /// <summary>
        /// Builds a read-only virtual column that shows NummerText from each row's view model,
        /// placed at display position 1.
        /// </summary>
        private ListViewColumn ListViewColumnSotierungsnummerText()
        {
            Func<object, string> aspectGetter = rowObject =>
            {
                var viewModel = (KategoriebildViewModel)rowObject;
                return viewModel.NummerText;
            };
            var listViewColumn = ListViewColumn.CreateVirtual("NummerText", aspectGetter);
            listViewColumn.DisplayIndex = 1;
            listViewColumn.IsEditable = false;
            listViewColumn.Width = 100;
            listViewColumn.Identifier = "Bildtyp";

            listViewColumn.ValueToStringConverter = (value) =>
            {
                return value.ToString();
            };

            return listViewColumn;
        }

        /// <summary>
        /// Builds a read-only virtual column that shows StatusText, placed at display position 2
        /// right after the sort number column.
        /// </summary>
        private ListViewColumn ListViewColumnStatusText()
        {
            Func<object, string> aspectGetter = rowObject =>
            {
                var viewModel = (KategoriebildViewModel)rowObject;
                return viewModel.StatusText;
            };
            var listViewColumn = ListViewColumn.CreateVirtual("StatusText", aspectGetter);
            listViewColumn.DisplayIndex = 2;
            listViewColumn.IsEditable = false;
            listViewColumn.Width = -1;
            listViewColumn.Identifier = "Status";
            listViewColumn.ValueToStringConverter = (value) =>
            {
                return value.ToString();
            };

            return listViewColumn;
        }

        private void listView_SelectionChanged(object sender, EventArgs e)
        {
            SetButtonsEnabled();
            this.SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Lets the user pick several image files and adds them one at a time; each file can fail
        /// on its own with an error message while the rest are still added.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            using var dialog = new OpenFileDialog
            {
                DefaultExt = nameof(ImageFormat.Jpeg).ToLower(),
                Title = KategorieDetailsRessources.KategoriebilderTab_ButtonHinzufügenClick_DateiAuswaehlenDialog_Title,
                Filter = ImageHelper.ConstImageFileFilter,
                CheckFileExists = true,
                FileName = "",
                Multiselect = true,
                RestoreDirectory = true
            };

            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            foreach (string dateiname in dialog.FileNames)
            {
                this.AddKategoriebild(dateiname);
            }
        }

        /// <summary>
        /// Loads image bytes in two steps: first from the source path, then through a validity
        /// check. Returns null together with an error text; the loader's own text is used in the
        /// first case and a fixed resource text in the second.
        /// </summary>
        private byte[]? GetImageData(string path, out string errorText)
        {
            errorText = string.Empty;
            byte[]? imageData = ImageHelper.GetImageDataFromSource(path, out var errorTextFunction, true);
            if (imageData == null)
            {
                errorText = errorTextFunction;
                return null;
            }

            imageData = ImageHelper.GetValidImageData(imageData);
            if (imageData == null)
            {
                errorText = KategorieDetailsRessources.KategoriebilderTab_Fehler_FehlerBeimLadenDesBildes;
                return null;
            }

            return imageData;
        }

        /// <summary>
        /// Loads one image and creates the records it needs, skipping every platform/shop pair that
        /// already holds the same hash. Each new record gets the next Nummer of its pair and is
        /// offered to AfterKategoriebildAdded for display.
        /// </summary>
        private void AddKategoriebild(string path)
        {
            var imageData = GetImageData(path, out var errorText);
            if (imageData == null)
            {
                // A failed load shows an error and creates no records.
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(new Exception(errorText), KategorieDetailsRessources.KategoriebilderTab_Fehler_FehlerBeimLadenDesBildes, errorText);
                return;
            }

            var bild = new Bild(imageData, path);

            // On the Wawi platform the image goes to every output channel, and the channel list
            // must already be set through InitWithKategorieContext.
            if (_dataSource.InternerPlattformTyp == PlattformTyp.Interne_Wawi)
            {
                // Danger Zone erstellt zudem Kindelemente
                foreach (var ausgabeWeg in _ausgabeWege)
                {
                    // Checks against a ToList snapshot of the collection before each channel, so
                    // records added in earlier loop passes are seen by the duplicate check.
                    if (this._dataSource.Kategoriebilder.ToList()
                            .Any(a =>
                                a.InternerPlattformTyp == ausgabeWeg.PlattformTyp &&
                                a.InterneShopNummer == ausgabeWeg.ShopPk &&
                                a.Bild.Hash == bild.Hash) == false)
                    {
                        var kategoriebild = _legacyKategorieObjectFactory.CreateKategoriebild(bild, this._dataSource.Kategorie.Pk, ausgabeWeg.PlattformTyp, ausgabeWeg.ShopPk);
                        // Highest Nummer within this channel's platform/shop pair; for example,
                        // the channel's last number 3 gives 4.
                        var last = this._dataSource.Kategoriebilder
                            .OrderByDescending(a => a.Nummer)
                            .FirstOrDefault(a =>
                                a.InternerPlattformTyp == ausgabeWeg.PlattformTyp &&
                                a.InterneShopNummer == ausgabeWeg.ShopPk);
                        if (last != null)
                        {
                            kategoriebild.Nummer = last.Nummer + 1;
                        }
                        else
                        {
                            kategoriebild.Nummer = 1;
                        }

                        this._dataSource.Kategoriebilder.Add(kategoriebild);
                        this.AfterKategoriebildAdded(kategoriebild);
                    }
                }
            }
            else
            {
                // On any other platform a Wawi record is created first if the hash has no Wawi
                // entry yet. Its number follows the highest Nummer found among all Wawi entries,
                // whatever their shop.
                if (this._dataSource.Kategoriebilder.ToList().Any(a =>
                        a.InternerPlattformTyp == PlattformTyp.Interne_Wawi &&
                        a.Bild.Hash == bild.Hash) ==
                    false)
                {
                    //Wawiobjekt prüfen, einfügen bei nicht vorhandensein
                    var kategoriebild = _legacyKategorieObjectFactory.CreateKategoriebild(bild, this._dataSource.Kategorie.Pk, PlattformTyp.Interne_Wawi, 0);
                    var last = this._dataSource.Kategoriebilder
                        .OrderByDescending(a => a.Nummer)
                        .FirstOrDefault(a => a.InternerPlattformTyp == PlattformTyp.Interne_Wawi);
                    if (last != null)
                    {
                        kategoriebild.Nummer = last.Nummer + 1;
                    }
                    else
                    {
                        kategoriebild.Nummer = 1;
                    }

                    this._dataSource.Kategoriebilder.Add(kategoriebild);
                    this.AfterKategoriebildAdded(kategoriebild);
                }

                // Then a record for the data source's own platform and shop is created if that
                // pair does not yet hold the hash.
                if (this._dataSource.Kategoriebilder.ToList().Any(a =>
                        a.InternerPlattformTyp == this._dataSource.InternerPlattformTyp &&
                        a.InterneShopNummer == this._dataSource.InterneShopNummer &&
                        a.Bild.Hash == bild.Hash) ==
                    false)
                {
                    //Vorhandene Plattform
                    var kategoriebild =
                        _legacyKategorieObjectFactory.CreateKategoriebild(bild, this._dataSource.Kategorie.Pk, this._dataSource.InternerPlattformTyp,
                            this._dataSource.InterneShopNummer);
                    var last = this._dataSource.Kategoriebilder
                        .OrderByDescending(a => a.Nummer)
                        .FirstOrDefault(a => a.InternerPlattformTyp == this._dataSource.InternerPlattformTyp &&
                                             a.InterneShopNummer == this._dataSource.InterneShopNummer);
                    if (last != null)
                    {
                        kategoriebild.Nummer = last.Nummer + 1;
                    }
                    else
                    {
                        kategoriebild.Nummer = 1;
                    }

                    this._dataSource.Kategoriebilder.Add(kategoriebild);
                    this.AfterKategoriebildAdded(kategoriebild);
                }
            }
        }

        /// <summary>
        /// Replaces the image of the selected row with one chosen file. The old hash is read before
        /// anything changes, because it is what links the records that must follow the replacement.
        /// </summary>
        private void btnReplace_Click(object sender, EventArgs e)
        {
            if (_typedListView.SelectedItem == null)
            {
                return;
            }

            using var dialog = new OpenFileDialog
            {
                DefaultExt = nameof(ImageFormat.Jpeg).ToLower(),
                Title = KategorieDetailsRessources.KategoriebilderTab_ButtonErsetzenClick_DateiAuswaehlenDialog_Title,
                Filter = ImageHelper.ConstImageFileFilter,
                CheckFileExists = true,
                FileName = "",
                Multiselect = false,
                RestoreDirectory = true,
            };

            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var imageData = this.GetImageData(dialog.FileName, out var errorText);
            if (imageData == null)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                    .ShowError(new Exception(errorText),
                        KategorieDetailsRessources.KategoriebilderTab_Fehler_FehlerBeimLadenDesBildes, errorText);
                return;
            }

            var hashOld = _typedListView.SelectedItem.Bild.Hash;
            var bild = new Bild(imageData, dialog.FileName);

            try
            {
                // On Wawi, every record on any platform that carries the old hash receives the new
                // image, and RaiseChanged lets each record report the change.
                if (this._dataSource.InternerPlattformTyp == PlattformTyp.Interne_Wawi)
                {
                    var matches = this._dataSource.Kategoriebilder.Where(a => a.Bild.Hash == hashOld).ToList();

                    _typedListView.SelectedItem.Bild = bild;
                    foreach (var match in matches)
                    {
                        match.Bild = bild;
                        match.RaiseChanged();
                    }

                    if (this.BildVorschauControl != null)
                    {
                        this.BildVorschauControl.DataSource = this._typedListView.SelectedItem.Bild;
                    }
                }
                else
                {
                    // On any other platform nothing changes if the current pair already holds the
                    // new image's hash.
                    if (this._dataSource.Kategoriebilder.Any(a =>
                            a.InternerPlattformTyp == this._dataSource.InternerPlattformTyp &&
                            a.InterneShopNummer == this._dataSource.InterneShopNummer &&
                            a.Bild.Hash == bild.Hash) == false)
                    {
                        _typedListView.SelectedItem.Bild = bild;
                        if (this.BildVorschauControl != null)
                        {
                            this.BildVorschauControl.DataSource = this._typedListView.SelectedItem.Bild;
                        }

                        // When the new image has no Wawi entry yet, two cases follow. If no
                        // non-Wawi record still carries the old hash, the remaining old-hash
                        // records are switched to the new image in place. Otherwise a new Wawi
                        // record at shop 0 is created, numbered from the highest Nummer of the
                        // Wawi shop-0 entries.
                        if (this._dataSource.Kategoriebilder.Any(a =>
                                a.InternerPlattformTyp == PlattformTyp.Interne_Wawi &&
                                a.Bild.Hash == bild.Hash) == false)
                        {
                            if (this._dataSource.Kategoriebilder.Any(a =>
                                    a.InternerPlattformTyp != PlattformTyp.Interne_Wawi &&
                                    a.Bild.Hash == hashOld) == false)
                            {
                                foreach (var match in this._dataSource.Kategoriebilder.Where(a => a.Bild.Hash == hashOld)
                                             .ToList())
                                {
                                    match.Bild = bild;
                                    match.RaiseChanged();
                                }
                            }
                            else
                            {
                                //Wawiobjekt prüfen, einfügen bei nicht vorhandensein
                                var kategoriebild = _legacyKategorieObjectFactory.CreateKategoriebild(bild, this._dataSource.Kategorie.Pk,
                                    PlattformTyp.Interne_Wawi, 0);
                                var last = this._dataSource.Kategoriebilder
                                    .OrderByDescending(a => a.Nummer)
                                    .FirstOrDefault(a => a.InternerPlattformTyp == PlattformTyp.Interne_Wawi &&
                                                         a.InterneShopNummer == 0);
                                if (last != null)
                                {
                                    kategoriebild.Nummer = last.Nummer + 1;
                                }
                                else
                                {
                                    kategoriebild.Nummer = 1;
                                }

                                this._dataSource.Kategoriebilder.Add(kategoriebild);
                                this.AfterKategoriebildAdded(kategoriebild);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(ex, null, null);
            }
        }

        /// <summary>
        /// Saves the selected image's bytes to a file. The category name is the default file name,
        /// and nothing happens when the bytes are not a recognised image format.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            var item = _typedListView.SelectedItem;
            if (item == null)
            {
                return;
            }

            if (ImageHelper.IsValidFormat(item.Bild.Bilddaten) == false)
            {
                return;
            }

            if (Export(item.Bild.Bilddaten, new cylatroKategorie(item.InterneKategorieNummer).cName) == false)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(KategorieDetailsRessources.KategoriebilderTab_ButtonExportClick_Fehler_Message, KategorieDetailsRessources.KategoriebilderTab_ButtonExportClick_Fehler_Title, false);
            }
        }

        /// <summary>
        /// Reads the image format from the bytes and uses it as the default extension and filter,
        /// then writes the bytes unchanged. Returns false when the dialog is not confirmed or the
        /// write throws; write errors are only traced.
        /// </summary>
        private bool Export(byte[] imageData, string fileName = "Bilddatei")
        { 
            string imageFormat;
            using (var image = ImageHelper.CreateFromImageData(imageData))
            {
                imageFormat = ImageHelper.GetFormatString(image).ToLower();
            }
            using var dialog = new SaveFileDialog
            {
                AddExtension = true,
                DefaultExt = $".{imageFormat}",
                Filter = String.Format(BilderResources.OpenFileDialog_Export_Exportdateityp, imageFormat),
                OverwritePrompt = true,
                Title = BilderResources.OpenFileDialog_Export_SaveFileDialog_Title,
                FileName = ImageHelper.RemoveInvalidFileNameCharacters(fileName)
            };

            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            try
            {
                File.WriteAllBytes(dialog.FileName, imageData);
                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }

            return false;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Remove();
        }

        /// <summary>
        /// Deletes the selected image everywhere: every record with its hash is removed, on all
        /// platforms and shops. Each view model is dropped before its record so the list matches
        /// the collection.
        /// </summary>
        private void Remove()
        {
            // The btnDelete.Enabled check also applies to the list view's remove command, so
            // deleting only works on the Wawi platform with buttons enabled.
            if (_typedListView.SelectedItem == null || !this.btnDelete.Enabled)
            {
                return;
            }

            // Danger Zone erstellt zudem Kindelemente
            foreach (var kategoriebild in this._dataSource.Kategoriebilder
                         .Where(a => a.Bild.Hash == _typedListView.SelectedItem.Bild.Hash)
                         .ToList())
            {
                KategoriebilderOnBeforeRemoveItem(kategoriebild);
                _dataSource.Kategoriebilder.Remove(kategoriebild);
            }
        }

        /// <summary>
        /// Dropped files are added like picked files, but only while adding is allowed.
        /// FileInfo.FullName turns each dropped path into an absolute path.
        /// </summary>
        private void listView_DragDrop(object sender, DragEventArgs e)
        {
            if (!this.btnAdd.Enabled)
            {
                return;
            }

            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }

            var fileInfos = ((string[])e.Data.GetData(DataFormats.FileDrop))
                .Select(path => new FileInfo(path)).ToArray();

            foreach (var fileInfo in fileInfos)
            {
                this.AddKategoriebild(fileInfo.FullName);
            }
        }

        /// <summary>
        /// Shows the copy cursor only for file drops; while adding is not allowed the effect is
        /// left unchanged.
        /// </summary>
        private void listView_DragEnter(object sender, DragEventArgs e)
        {
            if (!this.btnAdd.Enabled)
            {
                return;
            }

            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// Adds images from the paths typed into the import dialog, one per line. An empty result
        /// stops here, and blank lines inside the text are passed on as they are, because
        /// StringSplitOptions.None keeps them.
        /// </summary>
        private void AddFromURL_Click(object sender, EventArgs e)
        {
            BilderPfadImportController form = new BilderPfadImportController();
            form.ShowDialog();
            if (form.Pfade == string.Empty)
            {
                return;
            }

            var pfade = form.Pfade.Split([Environment.NewLine], StringSplitOptions.None);

            foreach (var pfad in pfade)
            {
                this.AddKategoriebild(pfad);
            }
        }

        #region Localization

        /// <summary>
        /// Sets the button and menu texts from the resources. The empty-list message set here is
        /// replaced as soon as SetButtonsEnabled runs.
        /// </summary>
        public void InitializeLocalizations()
        {
            this.btnAdd.Text =  KategorieDetailsRessources.KategoriebilderTab_InitializeLocalizations_ButtonHinzufuegen_text;
            this.ausDateiToolStripMenuItem.Text = KategorieDetailsRessources.KategoriebilderTab_InitializeLocalizations_ToolStripMenuItemAusDatei_Text;
            this.vonURLToolStripMenuItem.Text = KategorieDetailsRessources.KategoriebilderTab_InitializeLocalizations_ToolStripMenuItemVonUrl_Text;
            this.btnReplace.Text = KategorieDetailsRessources.KategoriebilderTab_InitializeLocalizations_ButtonErsetzen_Text;
            this.btnExport.Text = KategorieDetailsRessources.KategoriebilderTab_InitializeLocalizations_ButtonExportieren_Text;
            this.btnDelete.Text = KategorieDetailsRessources.KategoriebilderTab_InitializeLocalizations_ButtonLoeschen_Text;
            this.listView.EmptyListMessage = KategorieDetailsRessources.KategoriebilderTab_InitializeLocalizations_BilderListeLeer;
        }

        #endregion

        /// <summary>
        /// Disposes the designer components container with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Places the list in row 0 of a one-column table and the buttons in the row below. Both
        /// the Add button and the file menu item run btnAdd_Click. AllowDrop turns on the drag
        /// handlers, and MultiSelect off keeps SelectedItem to a single row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.CommandsFlowlayout = new FlowLayoutPanel();
            this.btnAdd = new SplitButton(this.components);
            this.contextMenuStripAdd = new ContextMenuStrip(this.components);
            this.ausDateiToolStripMenuItem = new ToolStripMenuItem();
            this.vonURLToolStripMenuItem = new ToolStripMenuItem();
            this.btnReplace = new Button();
            this.btnExport = new Button();
            this.btnDelete = new Button();
            this.listView = new DataListView();
            this.tableLayoutPanelMain.SuspendLayout();
            this.CommandsFlowlayout.SuspendLayout();
            this.contextMenuStripAdd.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.CommandsFlowlayout, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.listView, 0, 0);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new Size(357, 341);
            this.tableLayoutPanelMain.TabIndex = 1;
            // 
            // CommandsFlowlayout
            // 
            this.CommandsFlowlayout.AutoSize = true;
            this.CommandsFlowlayout.Controls.Add(this.btnAdd);
            this.CommandsFlowlayout.Controls.Add(this.btnReplace);
            this.CommandsFlowlayout.Controls.Add(this.btnExport);
            this.CommandsFlowlayout.Controls.Add(this.btnDelete);
            this.CommandsFlowlayout.Dock = DockStyle.Fill;
            this.CommandsFlowlayout.Location = new Point(3, 309);
            this.CommandsFlowlayout.Name = "CommandsFlowlayout";
            this.CommandsFlowlayout.Size = new Size(351, 29);
            this.CommandsFlowlayout.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.ContextMenuStrip = this.contextMenuStripAdd;
            this.btnAdd.Location = new Point(0, 3);
            this.btnAdd.Margin = new Padding(0, 3, 3, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(89, 23);
            this.btnAdd.SplitMenuStrip = this.contextMenuStripAdd;
            this.btnAdd.TabIndex = 0;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // contextMenuStripAdd
            // 
            this.contextMenuStripAdd.Items.AddRange(new ToolStripItem[] {
            this.ausDateiToolStripMenuItem,
            this.vonURLToolStripMenuItem});
            this.contextMenuStripAdd.Name = "contextMenuStripAdd";
            this.contextMenuStripAdd.Size = new Size(157, 48);
            // 
            // ausDateiToolStripMenuItem
            // 
            this.ausDateiToolStripMenuItem.Name = "ausDateiToolStripMenuItem";
            this.ausDateiToolStripMenuItem.Size = new Size(156, 22);
            this.ausDateiToolStripMenuItem.Click += new EventHandler(this.btnAdd_Click);
            // 
            // vonURLToolStripMenuItem
            // 
            this.vonURLToolStripMenuItem.Name = "vonURLToolStripMenuItem";
            this.vonURLToolStripMenuItem.Size = new Size(156, 22);
            this.vonURLToolStripMenuItem.Click += new EventHandler(this.AddFromURL_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.Location = new Point(95, 3);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new Size(75, 23);
            this.btnReplace.TabIndex = 1;
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new EventHandler(this.btnReplace_Click);
            // 
            // btnExport
            // 
            this.btnExport.AutoSize = true;
            this.btnExport.Location = new Point(176, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(79, 23);
            this.btnExport.TabIndex = 2;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(261, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // listView
            // 
            this.listView.AllowDrop = true;
            this.listView.AllowRearrangingDragAndDrop = false;
            this.listView.AutoSelectAddedItem = true;
            this.listView.AutoSelectFirstItem = true;
            this.listView.AutoSelectNextItemAfterRemoval = true;
            this.listView.CheckBoxes = false;
            this.listView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.listView.DataMember = string.Empty;
            this.listView.DataSource = null;
            this.listView.Dock = DockStyle.Fill;
            this.listView.EditCommand = null;
            this.listView.Filter = null;
            this.listView.InfoText = null;
            this.listView.IsLoading = false;
            this.listView.Location = new Point(4, 3);
            this.listView.Margin = new Padding(4, 3, 3, 3);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.RemoveCommand = null;
            this.listView.SelectedItem = null;
            this.listView.Size = new Size(350, 300);
            this.listView.TabIndex = 0;
            this.listView.SelectionChanged += new EventHandler<EventArgs>(this.listView_SelectionChanged);
            this.listView.ColumnsGenerated += new EventHandler<ColumnsGeneratedEventArgs>(this.listView_ColumnsGenerated);
            this.listView.DragDrop += new DragEventHandler(this.listView_DragDrop);
            this.listView.DragEnter += new DragEventHandler(this.listView_DragEnter);
            // 
            // KategoriebildpflegeControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "KategoriebildpflegeControl";
            this.Size = new Size(357, 341);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.CommandsFlowlayout.ResumeLayout(false);
            this.CommandsFlowlayout.PerformLayout();
            this.contextMenuStripAdd.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
