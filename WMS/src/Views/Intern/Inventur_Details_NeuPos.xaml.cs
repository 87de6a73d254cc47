/*
 * Provides a modal form that adds a new counted position to a stock-take for one storage place.
 * Typing an article number loads matching stock-active articles from the database into lvArtikel,
 * and picking a row decides whether a batch (Charge) and a best-before date (MHD) must be entered.
 * The text-change handlers keep the flags bChargeOK, bMHDOK and bMengeOK current, and
 * pruefeEingaben combines them with kArtikel to enable the booking button. Booking checks the
 * inputs again, fills an inventory log record for kWmsInventur and kWarenlagerPlatz, writes it
 * with createNewLog, pushes a history entry and closes the form. Filter combo boxes are filled the
 * first time the list opens its filters, and each filter change rebuilds the query through
 * loadArtikel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WMS.Controls;
using WMS.Controls.Base;
using prireTec;
using prireTec.classes.solsaTec;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using static melveFen.Classes.License.Config;
using Applications = melveFen.Classes.License.Config.Applications;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views.Intern
{
    /// <summary>
    /// Interaktionslogik für Inventur_Details_NeuPos.xaml
    /// </summary>
    public partial class Inventur_Details_NeuPos : ModalUserControl
    {
        /// <summary>
        /// Host view that shows every message, dialog and history entry of this form.
        /// </summary>
        private MainView oMain = null;
        public bool IsErstellt { get; set; }
        /// <summary>
        /// Each flag is true when its input is either not required or filled in, and pruefeEingaben
        /// reads all three. They are public fields, so other code can also set them.
        /// </summary>
        public bool bChargeOK = true;
        public bool bMHDOK = true;
        public bool bMengeOK = true;

        /// <summary>
        /// The inventory key and storage place key come from the constructor and are only written
        /// into the log record.
        /// </summary>
        private int kWmsInventur;
        private int kWarenlagerPlatz;
        /// <summary>
        /// A value of 0 means no article is selected, and the booking button stays disabled while
        /// it is 0.
        /// </summary>
        private int kArtikel;
        /// <summary>
        /// cTeilbar and cLagerArtikel are copied from the selected row and decide in
        /// tbMenge_TextChanged whether fractional quantities are allowed.
        /// </summary>
        private string cTeilbar;
        string cLagerArtikel;
        /// <summary>
        /// Taken from the global current warehouse when the form is built and passed to
        /// createNewLog.
        /// </summary>
        private int kWarenlager;
        /// <summary>
        /// Receives the last parse result of the quantity text box.
        /// </summary>
        private decimal fAnzahl;
        /// <summary>
        /// Current filter values. Until the first FilterChanged event replaces it, the lookups in
        /// loadArtikel read this fresh instance.
        /// </summary>
        private SearchItem oSearchItem = new SearchItem();

        public Inventur_Details_NeuPos(MainView oMain, int kWmsInventur , int kWarenlagerPlatz)
        {
            this.oMain = oMain;
            InitializeComponent();
            // The configuration element id is set before the filter events are hooked up.
            lvArtikel.ConfigurationElementId = 353;
            InitializeFilter();

            //Texte
            lTitle.Title = GlobalWMS.Instance.getFehlertext(203000348);
            btBack.Content = GlobalWMS.Instance.getFehlertext(203000349);
            btBuchung.Content = GlobalWMS.Instance.getFehlertext(203000350);
            // The warehouse is captured once, so later changes to the global warehouse do not
            // affect this form.
            kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;
            kArtikel = 0;
            // The detail panel starts hidden with no article. The list itself is only loaded once
            // text is typed, or on Reload or a filter change.
            ArtikelDetails.Artikel = kArtikel;
            ArtikelDetails.Visibility = Visibility.Collapsed;

            this.kWmsInventur = kWmsInventur;
            this.kWarenlagerPlatz = kWarenlagerPlatz;

            InitialFocus = tbArtikelNr;
        }

        /// <summary>
        /// Detaches the two list handlers that InitializeFilter attached.
        /// </summary>
        ~Inventur_Details_NeuPos()
        {
            lvArtikel.OpenFilters -= lvArtikel_OpenFilters;
            lvArtikel.FilterChanged -= lvArtikel_FilterChanged;
        }

        /// <summary>
        /// Runs the article query again with the current article number text and filter values.
        /// </summary>
        public void Reload()
        {
            loadArtikel();
        }

        private void InitializeFilter()
        {
            lvArtikel.OpenFilters += lvArtikel_OpenFilters;
            lvArtikel.FilterChanged += lvArtikel_FilterChanged;
        }

        private void lvArtikel_OpenFilters(object sender, EventArgs e)
        {
            FillFilter();
        }

        /// <summary>
        /// Returns early once the filters hold content, so the lists are built and the group and
        /// category tables are read only on the first open.
        /// </summary>
        private void FillFilter()
        {
            if (!lvArtikel.IsFilterEmpty)
            {
                return;
            }
            // The values of this combo box are read by the switch in loadArtikel: 1 keeps articles
            // with MHD, 2 keeps articles with Charge, 3 keeps articles with neither, and 4 keeps
            // articles whose cLagerArtikel is 'Y'. 0 adds no condition.
            lvArtikel.RegisterComboBoxFilter("cbMHDCharge", new List<ComboBoxItem>
            {
                new ComboBoxItem("Alle Artikel", "0"),
                new ComboBoxItem("Mit MHD", "1"),
                new ComboBoxItem("Mit Charge", "2"),
                new ComboBoxItem("Mit Seriennummer", "4"),
                new ComboBoxItem("Ohne MHD/Charge", "3"),
            });

            List<ComboBoxItem> items = new List<ComboBoxItem>();
            cylatroWarengruppeList oWarengruppeList = new cylatroWarengruppeList();
            oWarengruppeList.fillListFromDB("SELECT * FROM tWarengruppe ORDER BY cName", MissingPropertiesMode.Ignore);

            // In loadArtikel, "0" adds no restriction and "-1" keeps articles whose group is null
            // or 0.
            items.Add(new ComboBoxItem("Alle Warengruppen", "0"));
            items.Add(new ComboBoxItem("Keine Warengruppe", "-1"));
            items.AddRange(oWarengruppeList.Select(oWarengruppe => new ComboBoxItem(oWarengruppe.cName, oWarengruppe.kWarengruppe.ToString())));

            lvArtikel.RegisterComboBoxFilter("cbWarengruppe", items);

            items = new List<ComboBoxItem>();
            cylatroKategoriespracheList oKategorieList = new cylatroKategoriespracheList();
            // Only category names in the language marked nStandard = 1 are listed.
            oKategorieList.fillListFromDB("SELECT tKategorieSprache.* FROM tKategorieSprache \r\n" +
"JOIN tSpracheUsed ON nStandard = 1 AND tKategorieSprache.kSprache = tSpracheUsed.kSprache\r\n" +
"ORDER BY tKategorieSprache.cName", MissingPropertiesMode.Ignore);

            items.Add(new ComboBoxItem("Alle Kategorien", "0"));
            items.AddRange(oKategorieList.Select(oKategorie => new ComboBoxItem(oKategorie.cName, oKategorie.kKategorie.ToString())));

            lvArtikel.RegisterComboBoxFilter("cbKategorie", items);
        }

        /// <summary>
        /// The button is enabled only when an article is selected and all three flags are true. The
        /// text handlers pass false, so typing does not throw focus onto the button.
        /// </summary>
        void pruefeEingaben(bool bFocusAendern = true)
        {
            btBuchung.IsEnabled = bMHDOK && bChargeOK && kArtikel > 0 && bMengeOK;
            if (btBuchung.IsEnabled)
                if (bFocusAendern)
                {
                    //Wenn die Eingaben OK sind, sofort den Focus auf den Buchen-Button setzen
                    btBuchung.Focus();
                }
        }

        /// <summary>
        /// Single quotes are doubled because the text is put directly into SQL string literals.
        /// </summary>
        void loadArtikel()
        {
            string cArtikelNrSql = tbArtikelNr.Text.Replace("'", "''");

            // The tGebinde join matches the raw text against packaging EAN or UPC, so a scanned
            // pack barcode yields its pack count in SELGebindeAnzahl. tWE sums the current stock
            // of each article over all places of the current warehouse. nArtikelPflicht adds 1 for
            // Charge and 10 for MHD, so an article with both gets 11.
            string cSQLQuery = string.Format("SELECT tartikel.kArtikel, tArtikel.cBarcode, tartikel.cArtNr, CONVERT(FLOAT,tWE.cMenge) as cMenge, tartikel.nMHD, tartikel.nCharge, tGebinde.cEAN as SELGebindeEAN, tArtikel.cName as SELArtikelname,tArtikel.cTeilbar,tArtikel.cLagerArtikel\r\n" +
                                             ",CASE tArtikel.nCharge WHEN 1 THEN 1 else 0 END \r\n\t" +
                                             "+ CASE tArtikel.nMHD WHEN 1 THEN 10 else 0 END as nArtikelPflicht,isnull(tGebinde.fAnzahl,0) as SELGebindeAnzahl\r\n" +
                                            "FROM vWMSArtikelWE tArtikel\r\n" +
                                            "LEFT JOIN tGebinde ON tGebinde.kArtikel = tArtikel.kArtikel AND (tGebinde.cEAN = '{1}' OR tGebinde.cUPC = '{1}')\r\n" +
                                            "LEFT JOIN (SELECT tWarenLagerEingang.kArtikel, sum(tWarenLagerEingang.fAnzahlAktuell) AS cMenge \r\n" +
                                                        "FROM tWarenLagerEingang \r\n" +
                                                        "JOIN tWarenlagerPlatz ON tWarenlagerPlatz.kWarenlagerPlatz = tWarenlagerEingang.kWarenlagerPlatz\r\n" +
                                                        "WHERE tWarenlagerPlatz.kWarenlager = {0}\r\n" +
                                                        "GROUP BY tWarenLagerEingang.kArtikel) AS tWE \r\n" +
                                                          "ON tWE.kArtikel = tArtikel.kArtikel ", GlobalWMS.Instance.cylatroWarenlager.kWarenLager, cArtikelNrSql);

            // An article matches when one of its active numbers in tArtikelSpeicher starts with
            // the typed text (prefix LIKE) and it is stock-active. Only this part trims the text,
            // while the pack join above uses it untrimmed.
            string filter = string.Format(" WHERE exists " +
                                            "(select kArtikel " +
                                             " from tArtikelSpeicher " +
                                             "   where tartikel.kArtikel = tArtikelSpeicher.kArtikel " +
                                                 "and tArtikelSpeicher.cNummer like '{0}%'  " +
                                                 "AND tArtikelSpeicher.nAktiv = 1) AND tArtikel.cLagerAktiv = 'Y' ",
                                             cArtikelNrSql.Trim());
                                             
            //Warengruppe
            var kWarengruppe = oSearchItem.Get("cbWarengruppe").asInt();
            if (kWarengruppe > 0)
            {
                filter += string.Format(" and isnull(tArtikel.kWarengruppe,0) = {0} ", kWarengruppe);
            }
            else if (kWarengruppe == -1)
            {
                filter += string.Format(" and isnull(tArtikel.kWarengruppe,0) = 0 ");
            }
            //Kategorie
            var kKategorie = oSearchItem.Get("cbKategorie").asInt();
            if (kKategorie > 0)
            {
                // The category join is appended to the base query and not to filter, because
                // filter starts with WHERE and a JOIN must come before it.
                cSQLQuery += string.Format(" join tkategorieartikel on tartikel.kArtikel = tkategorieartikel.kArtikel and tkategorieartikel.kKategorie = {0} ", kKategorie);
            }

            // MHD Charge

            switch (oSearchItem.Get("cbMHDCharge").asInt())
            {
                case 1:
                    filter += " and tArtikel.nMHD > 0 ";
                    break;
                case 2:
                    filter += " and tArtikel.nCharge > 0 ";
                    break;
                case 3:
                    filter += " and tArtikel.nCharge = 0 and tArtikel.nMHD = 0 ";
                    break;
                case 4:
                    filter += " and tArtikel.cLagerArtikel = 'Y' ";
                    break;

            }

                     
            // The list is sorted ascending by cArtNr.
            lvArtikel.Initialize(cSQLQuery + filter, "cArtNr", 120, true, ListSortDirection.Ascending);
        }
        private void Button_Buchen_Click(object sender, RoutedEventArgs e)
        {
            // The log object is created up front and filled only once every check has passed.
            cylatroWmsinventurlog oWmsInventurLog = new cylatroWmsinventurlog();

            if (kArtikel > 0)
            {

                // An empty quantity is booked as 1.
                if (tbMenge.Text.Trim().Length == 0) 
                    tbMenge.Text = "1"; 

                // Articles with cLagerArtikel 'Y' can only be booked when the WAWI licence is
                // present.
                if (cLagerArtikel == "Y" && !GlobalWMS.Instance.checkLicence(Applications.WAWI))
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(203000198), MessageType.Error);
                    return;
                }

                // A visible batch or date field must not be empty. These checks repeat the flag
                // rules because the button can be clicked while the flags are stale.
                if (tbCharge.Visibility == Visibility.Visible && string.IsNullOrWhiteSpace(tbCharge.Text))
                {
                    oMain.ShowMessage(GlobalWMS.Instance.getFehlertext(203000034), MessageType.Error);
                    return;
                }
                else if (dtMHD.Visibility == Visibility.Visible && string.IsNullOrWhiteSpace(dtMHD.Text))
                {
                    oMain.ShowMessage(GlobalWMS.Instance.getFehlertext(203000035), MessageType.Error);
                    return;
                }
                else
                {
                    DateTime sqlMHD;
                    // This parse also runs when the date field is hidden. In that case a failure
                    // is ignored and no dMHD is set on the log.
                    if (!DateTime.TryParse(dtMHD.Text.Trim(), out sqlMHD) || !GlobalWMS.Instance.IsValidSqlDatetime(dtMHD.Text.Trim()))
                    {
                        if (dtMHD.Visibility == Visibility.Visible)
                        {
                            oMain.ShowMessage(GlobalWMS.Instance.getFehlertext(203000036), MessageType.Error);
                            return;
                        }

                    }
                    else
                    {
                        if (dtMHD.Visibility == Visibility.Visible)
                        {
                            if (dtMHD.Text.Length > 0)
                            {
                                DateTime sd;

                                if (DateTime.TryParse(dtMHD.Text, out sd))
                                {
                                    // The date is compared with the current time, so a date of
                                    // today (midnight) also counts as past and asks for
                                    // confirmation. Answering No aborts the booking.
                                    if (sd <= DateTime.Now)
                                    {
                                        //Abfrage, ob das wirklich sein kann, dass der MHD Zeitraum in der Vergangenheit liegt
                                        cylatroMessageControl oFrage = new cylatroMessageControl();
                                        oFrage.InitControl(cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getFehlertext(202000089), GlobalWMS.Instance.getFehlertext(202000090), null, null, "", "", "", true, false, null);

                                        if (oMain.ShowDialog(oFrage, false, 250) == ModalDialogResult.No)
                                            return;
                                    }
                                    // The field is rewritten in the short date format of the
                                    // current culture.
                                    dtMHD.Text = sd.ToShortDateString();
                                }
                                else
                                {
                                    //Wenn das ausgewählte Datum ungültig ist, eine Fehlermeldung eintragen und Fehler setzen
                                    cylatroMessageControl oMessage = new cylatroMessageControl();
                                    oMessage.InitControl(cylatroMessageControl.ControlMode.Nachricht, GlobalWMS.Instance.getFehlertext(201000034), GlobalWMS.Instance.getFehlertext(201000035), null, null, "", "", "", false, false, null);
                                    oMain.ShowDialog(oMessage, false, 300);
                                    return;
                                }

                            }
                            // dMHD is set only when the date field is visible, from the value
                            // parsed from the trimmed text.
                            oWmsInventurLog.SetValue("dMHD", sqlMHD);
                        }
                    }
                    oWmsInventurLog.kWarenlagerPlatz = kWarenlagerPlatz;
                    oWmsInventurLog.kArtikel = kArtikel;
                    oWmsInventurLog.cCharge = tbCharge.Text.Trim();
                    // The quantity is handed over as trimmed text.
                    oWmsInventurLog.SetValue("fAnzahl", tbMenge.Text.Trim());
                    oWmsInventurLog.dZeitstempel = DateTime.Now;
                    oWmsInventurLog.kBenutzer = DB.kAngemeldeterBenutzer;
                    oWmsInventurLog.nTyp = 0;
                    oWmsInventurLog.kWmsInventur = kWmsInventur;

                    // Writes the record for the warehouse captured in the constructor.
                    oWmsInventurLog.createNewLog(kWarenlager, false, false, false);
                    // Tells the caller that a position was written.
                    IsErstellt = true;

                    // The Charge part and the MHD part of the history text stay empty when no
                    // batch was entered or dMHD is still DateTime.MinValue.
                    oMain.PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000137), oWmsInventurLog.Artikel.cArtNr, string.IsNullOrEmpty(oWmsInventurLog.cCharge) ? "" : GlobalWMS.Instance.getFehlertext(203000308) + ": " + oWmsInventurLog.cCharge, oWmsInventurLog.dMHD == DateTime.MinValue ? "" : GlobalWMS.Instance.getFehlertext(203000309) + ": " + oWmsInventurLog.dMHD.ToString(), oWmsInventurLog.fAnzahl), zenreNoBase.Typ.Inventur, true);

                    this.Close();
                    return;
                }
            }
            else
            {
                // Reached when the button is clicked without a selected article.
                oMain.ShowMessage(GlobalWMS.Instance.getFehlertext(203000037), MessageType.Error);
            }
        }

        private void tbArtikelNr_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tbArtikelNr.Text))
            {
                // Empty text clears the list with an empty query, hides and clears both batch and
                // date fields, and resets their flags.
                lvArtikel.Initialize("", "", 120, true, ListSortDirection.Ascending);

                dtMHD.Text = "";
                dtMHD.Visibility = Visibility.Collapsed;

                tbCharge.Text = "";
                tbCharge.Visibility = Visibility.Collapsed;

                bChargeOK = true;
                bMHDOK = true;
            }
            else
            {
                // Any other text drops the current selection and runs the query again, so every
                // keystroke reloads the list.
                kArtikel = 0;
                ArtikelDetails.Artikel = kArtikel;
                ArtikelDetails.Visibility = Visibility.Collapsed;
                 
                loadArtikel();
            }
        }

        private void tbMenge_TextChanged(object sender, TextChangedEventArgs e)
        {
            bool ok = decimal.TryParse(tbMenge.Text, out fAnzahl);

            // For articles that are not divisible, or whose cLagerArtikel is 'Y', a fractional
            // amount is rejected. For example, 2.5 casts to 2, 2 < 2.5, so an error is shown and
            // the box is cleared.
            if (cTeilbar != "Y" || cLagerArtikel == "Y")
            {
                try
                {
                    // Casting a decimal beyond the int range throws, and the catch turns that into
                    // the second error message.
                    var test = (int)fAnzahl;
                    var check = test < fAnzahl;
                   
                    if (check)
                    {
                        oMain.ShowMessage(GlobalWMS.Instance.getFehlertext(203000038), MessageType.Error);
                        tbMenge.Text = "";
                        return;
                    }
                }
                catch (Exception)
                {
                    oMain.ShowMessage(GlobalWMS.Instance.getFehlertext(203000687), MessageType.Error);
                    tbMenge.Text = "";
                    return;
                }
                   
            }
            long x;
            // The integer part is taken as the text before the first comma. For example,
            // "1234567890" gives x = 1234567890, which is above 999999999 and is rejected.
            long.TryParse(tbMenge.Text.Trim().Split(',')[0], out x);
            if (x > 999999999)
            {
                oMain.ShowMessage(GlobalWMS.Instance.getFehlertext(203000687), MessageType.Error);
                tbMenge.Text = "";
                return;
            }
            else
            {
                long numbOut;
                double number;
                long.TryParse(tbMenge.Text.Trim().Split(',')[0], out numbOut);
                double.TryParse(this.tbMenge.Text.Trim(), out number);

                // When the value has a fractional part, it is rounded to 4 places and written
                // back, which raises this handler again. With a comma decimal culture, "1,23456"
                // gives numbOut 1 and number 1.23456, and the text becomes "1,2346".
                if (number > numbOut)
                {
                    double rounded = Math.Round(number, 4);
                    if (number != rounded)
                    {
                        // Focus moves to the booking button only when rounding actually changed
                        // the value.
                        btBuchung.Focus();
                    }
                    e.Handled = true;
                    tbMenge.Text = rounded.ToString();
                }
            }
            // An empty box counts as valid because booking then uses 1.
            bMengeOK = ok || tbMenge.Text.Trim().Length == 0;
            pruefeEingaben(false);
        }

        private void lvArtikel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //Gewählten Artikel suchen / bestimmen, ob Charge bzw. MHD abgefragt werden müssen.
            if (lvArtikel.SelectedItem != null)
            {
                // HandledEvents is set on the three inputs while they are updated below and reset
                // afterwards.
                tbArtikelNr.HandledEvents = true;
                tbCharge.HandledEvents = true;
                dtMHD.HandledEvents = true;

                cylatroObject oJtlobj = (cylatroObject)lvArtikel.SelectedItem;

                // A "0" in nCharge hides the batch field, and any other value shows it. The text
                // is cleared so that a previous article's batch is not carried over.
                tbCharge.Visibility = oJtlobj.GetStringOrDefault("nCharge") == "0" ? Visibility.Collapsed : Visibility.Visible;
                tbCharge.Text = "";
                // The flag is assigned after the text is cleared, so it overrides whatever the
                // text handler set. A visible field starts as not OK.
                bChargeOK = tbCharge.Visibility == Visibility.Collapsed;

                // The date field follows the same rule using nMHD.
                dtMHD.Visibility = oJtlobj.GetStringOrDefault("nMHD") == "0" ? Visibility.Collapsed : Visibility.Visible;
                dtMHD.Text = "";
                bMHDOK = dtMHD.Visibility == Visibility.Collapsed;

                // These values drive booking, the quantity rules and the detail panel.
                kArtikel = oJtlobj.GetInt32OrDefault("kArtikel");
                cTeilbar = oJtlobj.GetStringOrDefault("cTeilbar");
                cLagerArtikel = oJtlobj.GetStringOrDefault("cLagerArtikel");
                ArtikelDetails.Artikel = kArtikel;
                ArtikelDetails.Visibility = Visibility.Visible;

                dtMHD.HandledEvents = false;
                tbArtikelNr.HandledEvents = false;
                tbCharge.HandledEvents = false;

            }
            else
            {
                kArtikel = 0;
                ArtikelDetails.Artikel = kArtikel;
                ArtikelDetails.Visibility = Visibility.Collapsed;
                // The button is disabled directly here, and pruefeEingaben below gives the same
                // result because kArtikel is 0.
                btBuchung.IsEnabled = false;
                bChargeOK = true;
                bMHDOK = true;
            }
            pruefeEingaben();
        }

        private void dtMHD_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Checks only that the text is not empty. Whether it is a valid date is checked at
            // booking.
            bMHDOK = !string.IsNullOrWhiteSpace(dtMHD.Text);
            pruefeEingaben(false);
        }

        private void tbCharge_TextChanged(object sender, TextChangedEventArgs e)
        {
            // A batch counts as entered once it has any non-blank text.
            bChargeOK = !string.IsNullOrWhiteSpace(tbCharge.Text);
            pruefeEingaben(false);
        }

        private void lvArtikel_DataLoaded(object sender, EventArgs e)
        {
            // When a non-empty search finds no rows, an error is shown and article, detail panel,
            // batch and date fields are reset.
            if (lvArtikel.VirtualListSize == 0 && !string.IsNullOrWhiteSpace(tbArtikelNr.Text))
            {
                oMain.ShowMessage(GlobalWMS.Instance.getFehlertext(203000039), MessageType.Error);
                kArtikel = 0;

                ArtikelDetails.Artikel = kArtikel;
                ArtikelDetails.Visibility = Visibility.Collapsed;

                tbCharge.Visibility = Visibility.Collapsed;
                dtMHD.Visibility = Visibility.Collapsed;

                bChargeOK = true;
                bMHDOK = true;
            }
            else if (lvArtikel.VirtualListSize > 0)
            {
                oMain.HideMessage();
                double fgebinde;
                // The pack count is read from the first row. When the typed text was a pack
                // barcode, the quantity is preset to that count, e.g. 12 for a matched pack of 12.
                double.TryParse(lvArtikel.cylatroObjects[0].GetStringOrDefault("SELGebindeAnzahl"), out fgebinde);
                if (fgebinde > 0)
                {
                    tbMenge.Text = fgebinde.ToString();
                }

            }
            // A single hit is selected automatically, which raises lvArtikel_SelectionChanged.
            if (lvArtikel.VirtualListSize == 1)
            {
                lvArtikel.SelectedIndex = 0;
            }

            pruefeEingaben();
        }

        private void lvArtikel_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicking a row moves straight to quantity entry.
            tbMenge.Focus();
        }

        private void btBack_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void lvArtikel_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            // The new filter values are stored before reloading, because loadArtikel reads them
            // from oSearchItem.
            oSearchItem = e.Search;
            loadArtikel();
        }
    }
}
