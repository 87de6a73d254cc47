/*
 * Lists the articles of the current warehouse in lvArtikel and, for the selected article, its
 * storage positions in lvArtikelPos. The text boxes and the combo-box filters feed loadArtikel,
 * which builds the article query and resets the positions list. Selecting a row loads that
 * article's positions, passes its id to ArtikelDetails and enables editing and printing.
 * Double-click or the edit button opens the article in an ArtikelAnlegen overlay, but only for
 * users with the article-module right. The bAktualisiere flag holds back reloads until LoadSQLs
 * has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using JetBrains.Annotations;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Common.Forms.ListView;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views.Intern
{
    /// <summary>
    /// Interaction logic for ArtikelUebersicht.xaml
    /// </summary>
    public partial class ArtikelUebersicht : BaseView, INotifyPropertyChanged
    {
        /// <summary>
        /// Gates the reloads triggered by text and filter changes. Both constructors set it to
        /// false before InitializeComponent, and only LoadSQLs sets it back to true.
        /// </summary>
        private bool bAktualisiere = true;
        /// <summary>
        /// Holds the latest filter selection from lvArtikel. loadArtikel reads the keys
        /// cbWarengruppe, cbKategorie, cbMHDCharge, cbBestand and cbAktivArtikel from it as
        /// integers.
        /// </summary>
        private SearchItem oSearchItem = new SearchItem();

        public ArtikelUebersicht(MainView oMain) : base(oMain)
        {
            this.OCArtikelPos = new System.Collections.ObjectModel.ObservableCollection<cylatroWarenlagereingang>();
            bAktualisiere = false;
            InitializeComponent();
            lvArtikel.ConfigurationElementId = 344;
            lvArtikelPos.ConfigurationElementId = 345;
            // The batch-number column only stays visible when the warehouse option nChargen is
            // exactly 1. The best-before column below follows the same rule with nMHD.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen != 1)
            {
                lvArtikelPos.HideHeader("cChargenNr");
            }
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD != 1)
            {
                lvArtikelPos.HideHeader("dMHD");
            }
            // Users without the article-module right get the edit button marked as needing
            // permission. The double-click handler still checks the right on its own.
            if (!melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.MODULE_ARTIKEL))
            {
                btBearbeiten.PermissionNeeded = true;
            }
            InitializeFilter();
            LoadSQLs();
            // Edit and print stay disabled until lvArtikel_SelectionChanged sees a selected row.
            btBack.Visibility = Visibility.Collapsed;
            btBearbeiten.IsEnabled = false;
            btPrint.IsEnabled = false;
            InitialFocus = tbArtikelNr;
        }

        /// <summary>
        /// Contructor wo die Artikeluebersicht mit dem ig Artkel bereits angezeigt werden soll
        /// </summary>
        /// <param name="oMain">Referenz auf MainView</param>
        /// <param name="kArtikel">ArtikelID wird aus DB geholt</param>
        public ArtikelUebersicht(MainView oMain, int kArtikel) : base(oMain)
        {
            this.OCArtikelPos = new System.Collections.ObjectModel.ObservableCollection<cylatroWarenlagereingang>();
            bAktualisiere = false;
            InitializeComponent();
            lvArtikel.ConfigurationElementId = 344;
            lvArtikelPos.ConfigurationElementId = 345;
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen != 1)
            {
                lvArtikelPos.HideHeader("cChargenNr");
            }
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD != 1)
            {
                lvArtikelPos.HideHeader("dMHD");
            }
            InitializeFilter();
            LoadSQLs();

            // Loads the article by its id and puts its trimmed article number into the search box,
            // so the list opens filtered to that article.
            var oArtikel = new jallaZa(kArtikel);
            tbArtikelNr.Text = oArtikel.cArtNr.Trim();
            this.loadArtikel();
            InitialFocus = tbArtikelNr;
            // Cursor ans Ende setzen
            this.tbArtikelNr.TextBox.SelectionStart = tbArtikelNr.TextBox.Text.Length;
            this.tbArtikelNr.TextBox.SelectionLength = 0;
        }


        public ObservableCollection<cylatroWarenlagereingang> OCArtikelPos { get; set; }


        /// <summary>
        /// Raised through OnPropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public void Reload()
        {
            this.LoadSQLs();
        }

        /// <summary>
        /// Clears the detail panel, enables reloads and rebuilds the article list. This is the call
        /// that arms the text and filter handlers after construction.
        /// </summary>
        public void LoadSQLs()
        {
            // Details von Artikel löschen
            ArtikelDetails.Artikel = 0;
            // Artikelliste laden
            bAktualisiere = true;
            this.loadArtikel();
        }

        public void loadArtikel()
        {
            // The query combines the warehouse key, the article number and storage-place texts as
            // typed, the trimmed description and the five filter codes.
            var cSQL = jallaZaList.getSQLForFillListWMSArtikel(GlobalWMS.Instance.cylatroWarenlager.kWarenLager, tbArtikelNr.Text, tbWarenlagerPlatz.Text, oSearchItem.Get("cbWarengruppe").asInt(), oSearchItem.Get("cbKategorie").asInt(), oSearchItem.Get("cbMHDCharge").asInt(), oSearchItem.Get("cbBestand").asInt(), oSearchItem.Get("cbAktivArtikel").asInt(), tbArtikelBez.Text.Trim());
            // The article list is sorted ascending by cArtnr.
            lvArtikel.Initialize(cSQL, "cArtnr", 120, true, ListSortDirection.Ascending);
            // The positions list is re-initialised with an empty query and sort column on every
            // article reload.
            lvArtikelPos.Initialize("", "", 120, true, ListSortDirection.Ascending);
        }

        public void loadArtikelPos(Int32 kArtikel)
        {
            // Ids of 0 or below do nothing, so the positions list keeps its current content.
            if (kArtikel > 0)
            {
                cylatroWarenlagerplatzList WarenlagerPlaetze = new cylatroWarenlagerplatzList();
                var cSQL = WarenlagerPlaetze.fillAllArtikelPlaetze(GlobalWMS.Instance.cylatroWarenlager.kWarenLager, kArtikel, 1);
                lvArtikelPos.Initialize(cSQL, "cWarenlagerPlatz", 120, true, ListSortDirection.Ascending);
            }
        }


        [NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
            // Copies the handler to a local first, so a subscriber removed between the null check
            // and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        private void lvArtikel_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            // The selection is stored even while reloads are gated, so the first loadArtikel after
            // LoadSQLs still uses it.
            this.oSearchItem = e.Search;
            if (bAktualisiere)
            {
                this.loadArtikel();
            }
        }
        private void InitializeFilter()
        {
            this.lvArtikel.OpenFilters += lvArtikel_OpenFilters;

            this.lvArtikel.FilterChanged += lvArtikel_FilterChanged;
        }
        void lvArtikel_OpenFilters(object sender, EventArgs e)
        {
            FillFilter();
        }
        private void FillFilter()
        {
            // Registers the combo boxes only while no filter exists yet. Later openings neither
            // re-register them nor query the groups and categories again.
            if (!this.lvArtikel.IsFilterEmpty)
            {
                return;
            }
            // The second value of each item is the code that loadArtikel passes on through asInt.
            // For example, "Mit Bestand" yields 1 for cbBestand.
            this.lvArtikel.RegisterComboBoxFilter("cbBestand", new List<ComboBoxItem>()
            {
                new ComboBoxItem("Mit und ohne Bestand", "0"),
                new ComboBoxItem("Mit Bestand", "1"),
                new ComboBoxItem("Ohne Bestand", "2"),
                new ComboBoxItem("Nur mit Reservierungen", "3")
            });

            // The display order is independent of the codes, so "Mit Seriennummer" (4) appears
            // before "Ohne MHD/Charge" (3).
            this.lvArtikel.RegisterComboBoxFilter("cbMHDCharge", new List<ComboBoxItem>()
            {
                new ComboBoxItem("Alle Artikel", "0"),
                new ComboBoxItem("Mit MHD", "1"),
                new ComboBoxItem("Mit Charge", "2"),
                new ComboBoxItem("Mit Seriennummer", "4"),
                new ComboBoxItem("Ohne MHD/Charge", "3")
            });
            this.lvArtikel.RegisterComboBoxFilter("cbAktivArtikel", new List<ComboBoxItem>()
            {
                new ComboBoxItem("Aktive Artikel", "0"),
                new ComboBoxItem("Inaktive Artikel", "1"),
                new ComboBoxItem("Aktive/Inaktive Artikel", "2"),
                new ComboBoxItem("Ohne Lagerbestand aktiv", "3")
            });
            List<ComboBoxItem> oWG = new List<ComboBoxItem>();
            cylatroWarengruppeList warengruppen = new cylatroWarengruppeList();
            warengruppen.fillListFromDB("SELECT * FROM tWarengruppe ORDER BY cName");
            // "0" selects all groups and "-1" articles without a group. After these come the
            // database groups, each keyed by its kWarengruppe.
            oWG.Add(new ComboBoxItem("Alle Warengruppen", "0"));
            oWG.Add(new ComboBoxItem("Keine Warengruppe", "-1"));
            oWG.AddRange(warengruppen.Select(oWarengruppe => new ComboBoxItem(oWarengruppe.cName, oWarengruppe.kWarengruppe.ToString())));
            this.lvArtikel.RegisterComboBoxFilter("cbWarengruppe", oWG);


            List<ComboBoxItem> oKat = new List<ComboBoxItem>();
            cylatroKategoriespracheList kategorien = new cylatroKategoriespracheList();
            // Only category names in the language marked nStandard = 1 in tSpracheUsed are listed,
            // ordered by name.
            string cSQL = @"SELECT tKategorieSprache.* FROM tKategorieSprache 
JOIN tSpracheUsed ON nStandard = 1 AND tKategorieSprache.kSprache = tSpracheUsed.kSprache
ORDER BY tKategorieSprache.cName";
            kategorien.fillListFromDB(cSQL, MissingPropertiesMode.Ignore);
            oKat.Add(new ComboBoxItem("Alle Kategorien", "0"));
            oKat.AddRange(kategorien.Select(oKategorie => new ComboBoxItem(oKategorie.cName, oKategorie.kKategorie.ToString())));
            this.lvArtikel.RegisterComboBoxFilter("cbKategorie", oKat);
        }

        /// <summary>
        /// Reads kArtikel from the selected row as text. If TryParse fails, kArtikel stays 0, so
        /// ArtikelDetails gets 0 and no positions are loaded. A row with kArtikel "17" sets
        /// ArtikelDetails to 17 and calls loadArtikelPos(17).
        /// </summary>
        private void lvArtikel_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (lvArtikel.SelectedItem != null)
            {
                btBearbeiten.IsEnabled = true;
                btPrint.IsEnabled = true;
                cylatroObject oRow = (cylatroObject)lvArtikel.SelectedItem;
                Int32 kArtikel = 0;
                Int32.TryParse(oRow.GetStringOrDefault("kArtikel", null), out kArtikel);
                // Artikelposition laden
                ArtikelDetails.Artikel = kArtikel;
                if (kArtikel > 0)
                {
                    loadArtikelPos(kArtikel);
                }
            }
            else
            {
                // With no selection, both buttons are disabled and the details are cleared. The
                // positions list is left as it is here.
                btBearbeiten.IsEnabled = false;
                btPrint.IsEnabled = false;
                ArtikelDetails.Artikel = 0;
            }
        }

        private void tbWarenlagerPlatz_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Clears the current row before rebuilding the list, and reloads only once LoadSQLs
            // has enabled reloads. The two other text handlers follow the same steps.
            this.lvArtikel.gvMain.UnselectAll();
            if (bAktualisiere)
            {
                this.loadArtikel();
            }
        }

        private void tbArtikelNr_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.lvArtikel.gvMain.UnselectAll();
            if (bAktualisiere)
            {
                this.loadArtikel();
            }
        }

        /// <summary>
        /// Does nothing without a selection. Without the article-module right it shows an error
        /// message instead of opening the editor.
        /// </summary>
        private void lvArtikel_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lvArtikel.SelectedItem == null)
            {
                return;
            }
            if (!melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(BenutzerRecht.MODULE_ARTIKEL))
            {
                this.ShowMessage(GlobalWMS.Instance.getFehlertext(202000076), MessageType.Error);
                return;
            }
            cylatroObject oRow = (cylatroObject)lvArtikel.SelectedItem;
            Int32 kArtikel = 0;
            Int32.TryParse(oRow.GetStringOrDefault("kArtikel", null), out kArtikel);
            // Reloads the article from the database rather than using the row data. The editor
            // overlay opens only if a record with kArtikel > 0 was found.
            jallaZa o_Artikel = new jallaZa();
            o_Artikel.fillFromDB(kArtikel);
            if (o_Artikel.kArtikel > 0)
            {
                ArtikelAnlegen oArtikelAnlegen = new ArtikelAnlegen(fr, o_Artikel);
                ShowOverlay(oArtikelAnlegen, true);
            }
        }

        private void btEdit_Click(object sender, RoutedEventArgs e)
        {
            // Passes null event args, which the double-click handler never reads. The edit button
            // therefore goes through the same selection and permission checks.
            lvArtikel_MouseDoubleClick(sender, null);
        }

        private void tbArtikelBez_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.lvArtikel.gvMain.UnselectAll();
            if (bAktualisiere)
            {
                this.loadArtikel();
            }
        }

        private void BtPrint_OnClick(object sender, RoutedEventArgs e)
        {
            if (lvArtikel.SelectedItem == null)
            {
                return;
            }
            cylatroObject oRow = (cylatroObject)lvArtikel.SelectedItem;
            jallaZa oArt = new jallaZa();
            // A row without kArtikel passes -1 to fillbyWMSArtikel.
            oArt.fillbyWMSArtikel(oRow.GetInt32OrDefault("kArtikel", -1));

            var oDruckControl = new WMS.Controls.cylatroDruckControl(fr);
            // The print control is shown as an overlay first, and the article is then handed to
            // it.
            ShowOverlay(oDruckControl, false, 500);
            oDruckControl.PushInformation(oArt, 1);
        }

        private void BtBack_OnClick(object sender, RoutedEventArgs e)
        {
            // Closes the current overlay. The back button is collapsed by the first constructor.
            this.HideOverlay(false);
        }

        private void cmArtikelKopieren(object sender, RoutedEventArgs e)
        {
            if (lvArtikel.SelectedItem == null)
            {
                return;
            }
            cylatroObject oRow = (cylatroObject)lvArtikel.SelectedItem;
            // Copies the selected article's number to the clipboard.
            System.Windows.Clipboard.SetText(oRow.GetStringOrDefault("cArtnr", null));
        }

        private void cmLagerplatzKopieren(object sender, RoutedEventArgs e)
        {
            if (lvArtikelPos.SelectedItem == null)
            {
                return;
            }
            cylatroObject oRow = (cylatroObject)lvArtikelPos.SelectedItem;
            // Copies the selected position's storage place to the clipboard.
            System.Windows.Clipboard.SetText(oRow.GetStringOrDefault("cWarenlagerPlatz", null));
        }

        /// <summary>
        /// Detaches the two filter handlers attached in InitializeFilter. As a finalizer, it runs
        /// only when the view is garbage-collected.
        /// </summary>
        ~ArtikelUebersicht()
        {
            this.lvArtikel.OpenFilters -= lvArtikel_OpenFilters;
            this.lvArtikel.FilterChanged -= lvArtikel_FilterChanged;
        }
    }
}
