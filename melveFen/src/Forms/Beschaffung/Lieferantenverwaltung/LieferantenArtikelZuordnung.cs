/*
 * Edits, for one product, which suppliers it can be bought from, each supplier's order settings
 * and net price, and the tiered prices per supplier. The constructor loads the product, the
 * selectable suppliers, the product's supplier items and all their price rows into in-memory lists
 * and binds two list views to them. When the supplier selection changes, the previous supplier's
 * detail fields and price grid are first written back into those lists. New supplier items and
 * price rows go into the database at once and are tracked in lNotSaved, which the closing handler
 * deletes unless save emptied it; removed rows wait in lToDelete until save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Data.Contracts.Extensions.Verkauf;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Taxes.Types;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Beschaffung.Lieferantenverwaltung
{
    public class LieferantenArtikelZuordnung : cylatroDialog, ILocalizable
    {
        /// <summary>
        /// The product being edited, loaded once in the constructor; its cTeilbar, cName, cArtNr,
        /// cLagerAktiv, kSteuerklasse and kArtikel are read later for the interval precision,
        /// header text, stock check, tax rate and new supplier items.
        /// </summary>
        private readonly prireTec.classes.solsaTec.jallaZa oArtikel = new prireTec.classes.solsaTec.jallaZa();
        /// <summary>
        /// Master list behind lvLiefArtikel; save writes back every entry in it, and removing a
        /// supplier takes its entry out and queues it in lToDelete.
        /// </summary>
        private readonly cylatroLiefartikelList oLiefArtikelList = new cylatroLiefartikelList();             //alle Lief.Artikel (nur von diesem Artikel)
        /// <summary>
        /// Master list of tiered prices; rows are matched to supplier items by kLiefArtikel and to
        /// each other by kLiefArtikelPreis, and save updates every row still in it.
        /// </summary>
        private readonly cylatroLiefartikelpreisList oLiefArtikelPreisList = new cylatroLiefartikelpreisList();//alle Preise aller Liefanten dieses Artikels
        /// <summary>
        /// Replaced by a new list on every selection change, so it only ever holds the rows of the
        /// supplier in oLiefArtikelSelected plus the trailing entry line.
        /// </summary>
        private cylatroLiefartikelpreisList oLiefArtikelPreisListShow = new cylatroLiefartikelpreisList();     //Preise welche für die oLiefArtikel angezeigt werden
        /// <summary>
        /// Holds every supplier not marked 'N'; only those with cAktiv "Y" go into the combo box,
        /// but the whole list is used to link supplier items and to check dropshipping support.
        /// </summary>
        private readonly cylatroLieferantList oLieferantList = new cylatroLieferantList();
        /// <summary>
        /// Objects already inserted into the database during this dialog; the closing handler
        /// deletes them, and only a successful save empties the list first.
        /// </summary>
        private readonly List<cylatroObject> lNotSaved = new List<cylatroObject>();
        /// <summary>
        /// Objects removed in the dialog whose database rows are deleted only when the user saves;
        /// cancelling leaves those rows in place.
        /// </summary>
        private readonly List<cylatroObject> lToDelete = new List<cylatroObject>();
        /// <summary>
        /// The supplier item whose details are shown; it is null whenever nothing is selected, and
        /// LoadDataFromViewLiefArtikelDetails writes the detail fields into it.
        /// </summary>
        private cylatroLiefartikel oLiefArtikelSelected;

        /// <summary>
        /// Created once in the constructor for the current user and used each time a gross purchase
        /// price is derived from a net price.
        /// </summary>
        private readonly ISteuerermittlung _steuerermittlung;

        private System.ComponentModel.IContainer components;
        private cylatroDialogHeader pnlHeader;
        private System.Windows.Forms.GroupBox gbLieferantEinstellungen;
        private System.Windows.Forms.GroupBox gbStaffelpreise;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnLieferantStandard;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbKommentar;
        private System.Windows.Forms.TextBox tbLiefArtNr;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblEK;
        private System.Windows.Forms.CheckBox cbDropShipping;
        private System.Windows.Forms.Button btnDropShipStandard;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnRemoveLieferant;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvLiefArtikel;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvStaffelPreise;
        private System.Windows.Forms.NumericUpDown nudMindestAbnahme;
        private System.Windows.Forms.NumericUpDown nudAbnahmeIntervall;
        private System.Windows.Forms.NumericUpDown nudLieferzeit;
        private System.Windows.Forms.NumericUpDown nudLagerbestand;
        private System.Windows.Forms.NumericUpDown nudEKNetto;
        private System.Windows.Forms.Button btnDeleteStaffel;
        private System.Windows.Forms.ComboBox cbLieferant;
        private System.Windows.Forms.Button cylatroBtnLieferantHinzufuegen;
        private cylatroDialogFooter cylatroDialogFooter1;
        private System.Windows.Forms.CheckBox cbDropShippingBestandBenutzen;
        private System.Windows.Forms.TextBox tbLiefArtikelName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dtpLiefBestand;
        private System.Windows.Forms.Label label9;

        /// <summary>
        /// The order of steps matters: controls must exist before anything touches them, the lists
        /// must be loaded before they are bound, and the supplier links must be set before the
        /// first row is selected, because selecting it reads each item's Lieferant.
        /// </summary>
        public LieferantenArtikelZuordnung(string kArtikel)
        {
            InitializeComponent();
            // Sets up the footer before InitializeLocalizations, which looks up footer buttons by
            // type to set their texts.
            InitializeFooterButtons();

            // Resolves the tax service through the dialog's dependency resolver and keeps the tax
            // lookup for the whole lifetime of the dialog.
            _steuerermittlung = this.GetDependencyResolver().GetInstance<ISteuerermittlungService>().CreateSteuerermittlungForCurrentUser();

            pnlHeader.HelpUrl = "http://guide.example/index.php?title=Kategorie:CYLATRO-Wawi:Produktverwaltung:Artikeldetails:Lieferantenzuordnung";

            // An ID that does not parse becomes 0.
            int.TryParse(kArtikel, out int artikelId);

            // Alle Lieferanten, die nicht auf cAktiv = 'N' gesetzt sind, als Lieferantenauswahl
            oLieferantList.fillListFromDB("SELECT kLieferant, cLiefNr, cFirma, cLand, cISO, cAktiv, nDropshipping FROM tLieferant WHERE cAktiv != 'N' ORDER BY cFirma ASC", MissingPropertiesMode.Remove); //lade alle Lieferanten

            // The parsed integer, not the raw kArtikel string, is put into the query text; an
            // unparsable ID becomes 0 and loads whatever row that key returns.
            oArtikel.fillFromDB("SELECT kArtikel, cTeilbar, cName, cArtNr, cLagerAktiv, kSteuerklasse FROM vStandardArtikel AS tArtikel where kArtikel = " + artikelId);//lade Artikel

            // The joined tLieferant columns supply the supplier name shown in the first column,
            // and the five empty strings give every item the fStaffel1 to fStaffel5 members that
            // RefreshLiefArtikel later fills; the LEFT JOIN keeps items whose supplier row is
            // missing.
            oLiefArtikelList.fillListFromDB(string.Format(@"SELECT tLiefartikel.*, 
                tLieferant.*,
                 '' AS fStaffel1, '' AS fStaffel2, '' AS fStaffel3, '' AS fStaffel4, '' AS fStaffel5  
                FROM tLiefartikel 
                LEFT JOIN tLieferant ON tliefartikel.tLieferant_kLieferant = tLieferant.kLieferant
                WHERE tArtikel_kArtikel = {0}", artikelId), MissingPropertiesMode.Remove); //Lade alle Liefartikel und deren Preise zu diesem Artikel
            // Loads the prices of every supplier item of this product at once; they are filtered
            // per supplier in memory, by kLiefArtikel, whenever a supplier is shown or the tier
            // columns are rebuilt.
            oLiefArtikelPreisList.fillListFromDB(string.Format(@"SELECT * 
                FROM tLiefArtikelPreis
                WHERE kLiefArtikel in
                (
	                SELECT kLiefArtikel
	                FROM tLiefArtikel
	                WHERE tArtikel_kArtikel = {0}
                )", artikelId), MissingPropertiesMode.Remove);

            // Key of the supplier last added in this dialog, used below to preselect the combo
            // box.
            string letzterAusgewaehlterLieferant = DB.getScalar("SELECT cValue FROM tOptions WHERE cKey = 'LieferantArtikelZuordnenComboBox';");

            // Divisible products allow order intervals with 2 decimal places; others only whole
            // numbers.
            nudAbnahmeIntervall.DecimalPlaces = (oArtikel.cTeilbar == "Y") ? 2 : 0;
            // Puts the product name and article number into the header via the format placeholders
            // of the resource text.
            pnlHeader.Text = string.Format(Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Header_Text_Artikel_Lieferanten_Zuordnen, oArtikel.cName, oArtikel.cArtNr);


            // nIndex ends as the combo box position of the remembered supplier, or 0 when none
            // matches.
            talteNor.cylatroComboBoxItemAmazon CMI;
            int nIndex = 0;
            int i = 0;

            // Only active suppliers go into the combo box; i counts only the added items so nIndex
            // matches the combo box index.
            foreach (cylatroLieferant oLiefTemp in oLieferantList)
            {
                if (oLiefTemp.cAktiv == "Y")
                {
                    CMI = new talteNor.cylatroComboBoxItemAmazon(oLiefTemp.cFirma);
                    CMI.ValueObject = oLiefTemp;
                    cbLieferant.Items.Add(CMI);
                    // The stored option is text, so the key is compared as a string; when no
                    // option row exists nothing matches and nIndex stays 0.
                    if (oLiefTemp.kLieferant.ToString() == letzterAusgewaehlterLieferant)
                    {
                        nIndex = i;
                    }
                    i++;
                }
            }
            // If the stored supplier is not found, the first entry stays selected.
            if (cbLieferant.Items.Count > 0)
            {
                // Setting the index only when items exist avoids an out-of-range assignment on an
                // empty combo box.
                cbLieferant.SelectedIndex = nIndex;
            }


            //Listview Liefartikel
            lvLiefArtikel.ListViewID = 43; //Hardcoded
            // The supplier list offers no settings column, unlike the price list further down.
            lvLiefArtikel.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;

            List<cylatroListViewExHeader> headers = new List<cylatroListViewExHeader>();
            cylatroListViewExHeader header;

            // The last argument is the column expression of each header; it is also how the
            // fStaffel headers below refer to the placeholder columns of the load query.
            header = new cylatroListViewExHeader(1, 0, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Lieferant, "tLieferant.cFirma");
            header.Size = 200;
            headers.Add(header);
            header = new cylatroListViewExHeader(2, 1, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Lief_Artikelnummer, "tLiefartikel.cLiefArtNr");
            // Cells of headers with TextBox edit mode can be edited in the list itself; in this
            // list that is the supplier article number, the supplier item name and the net price,
            // and lvLiefArtikel_AfterCylatroSubItemEndEditing handles the result.
            header.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox;
            headers.Add(header);
            header = new cylatroListViewExHeader(3, 2, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Lief_Artkelname, "tLiefartikel.cName");
            header.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox;
            headers.Add(header);
            header = new cylatroListViewExHeader(4, 3, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Lief_Bestand, "tLiefartikel.fLagerbestand");
            // Numeric columns are typed as double and shown rounded to 4 places, the same
            // precision as the net price and stock boxes in the detail area.
            header.PropertyType = typeof(double);
            header.RoundHeader = true;
            header.RoundAnzahlStellen = 4;
            headers.Add(header);
            // Editing the net price here bypasses nudEKNetto, so the after-editing handler
            // recomputes the gross price and reloads the details from the edited object.
            header = new cylatroListViewExHeader(5, 4, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_EK_Netto, "tLiefartikel.fEKNetto");
            header.PropertyType = typeof(double);
            header.RoundHeader = true;
            header.RoundAnzahlStellen = 4;
            header.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox;
            headers.Add(header);
            header = new cylatroListViewExHeader(6, 5, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Waehrung, "tLiefartikel.cWaehrung");
            headers.Add(header);
            header = new cylatroListViewExHeader(7, 6, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Lieferzeit, "tLiefartikel.nLieferzeit");
            headers.Add(header);

            header = new cylatroListViewExHeader(8, 7, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Dropshipping, "tLiefartikel.nDropShipping");
            // The stored flag 0 or 1 is shown as the localized No or Yes text instead of the raw
            // number.
            header.ValueMappings.pushValue("0", Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Value_Nein);
            header.ValueMappings.pushValue("1", Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Value_Ja);
            headers.Add(header);
            header = new cylatroListViewExHeader(9, 8, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Mindestabnahme, "tLiefartikel.nMindestAbnahme");
            headers.Add(header);
            // The tier columns are filled by RefreshLiefArtikel and not by the database, which
            // returns them as empty strings.
            header = new cylatroListViewExHeader(10, 9, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Staffel1, "'' AS fStaffel1");
            // The five tier columns are hidden by default and 65 wide each, as each holds one
            // formatted quantity and price pair.
            header.StdVisible = false;
            header.Size = 65;
            headers.Add(header);
            header = new cylatroListViewExHeader(11, 10, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Staffel2, "'' AS fStaffel2");
            header.StdVisible = false;
            header.Size = 65;
            headers.Add(header);
            header = new cylatroListViewExHeader(12, 11, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Staffel3, "'' AS fStaffel3");
            header.StdVisible = false;
            header.Size = 65;
            headers.Add(header);
            header = new cylatroListViewExHeader(13, 12, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Staffel4, "'' AS fStaffel4");
            header.StdVisible = false;
            header.Size = 65;
            headers.Add(header);
            header = new cylatroListViewExHeader(14, 13, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Staffel5, "'' AS fStaffel5");
            header.StdVisible = false;
            header.Size = 65;
            headers.Add(header);
            // The order interval is typed as double because divisible products allow 2 decimal
            // places for it.
            header = new cylatroListViewExHeader(15, 14, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Abnahmeintervall, "tLiefartikel.nAbnahmeIntervall");
            header.PropertyType = typeof(double);
            header.RoundHeader = true;
            header.RoundAnzahlStellen = 4;
            header.StdVisible = false;
            headers.Add(header);
            header = new cylatroListViewExHeader(16, 15, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Kommentar, "tLiefartikel.cSonstiges");
            header.StdVisible = false;
            headers.Add(header);
            // All headers are set in one call after the list is complete, so column order follows
            // the first two constructor arguments given above.
            lvLiefArtikel.setListViewHeader(headers);

            List<cylatroListViewExColor> colors = new List<cylatroListViewExColor>();
            cylatroListViewExColor color;
            // The expressions mark the default supplier in yellow and the default dropshipping
            // supplier in yellow-green.
            color = new cylatroListViewExColor(1, 0, lvLiefArtikel.ListViewID, Lieferantenauswahl.Resources.LieferantenauswahlResources.LieferantenArtikelZuordnung_LieferantenArtikelZuordnung_Standard_Lieferant, "", "IIF(nStandard = 1, 1, 0)");
            // Rows whose expression yields "1" are painted yellow; all other rows keep the normal
            // colour.
            color.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.Yellow, "1", Lieferantenauswahl.Resources.LieferantenauswahlResources.LieferantenArtikelZuordnung_LieferantenArtikelZuordnung_Standardlieferant));
            colors.Add(color);
            color = new cylatroListViewExColor(2, 0, lvLiefArtikel.ListViewID, Lieferantenauswahl.Resources.LieferantenauswahlResources.LieferantenArtikelZuordnung_LieferantenArtikelZuordnung_Standard_Dropshipping_Lieferant, "", "IIF(nDropShippingStandard = 1, 1, 0)");
            color.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.YellowGreen, "1", Lieferantenauswahl.Resources.LieferantenauswahlResources.LieferantenArtikelZuordnung_LieferantenArtikelZuordnung_Standard_Dropshipping_Lieferant));
            colors.Add(color);
            lvLiefArtikel.setListViewColors(colors);

            // Binds the loaded supplier items; the tier columns still hold empty strings until
            // RefreshLiefArtikel runs further down.
            lvLiefArtikel.setDataObjectList(oLiefArtikelList, false);


            // Links each supplier item to its loaded supplier object;
            // RefreshViewLiefArtikelDetails reads the supplier's dropshipping flag through this
            // link.
            foreach (cylatroLiefartikel oLiefart in oLiefArtikelList)
            {
                // Items without a supplier key are skipped, and items whose supplier is marked 'N'
                // find no match in oLieferantList, so both keep no Lieferant link.
                if (oLiefart.tLieferant_kLieferant > 0)
                {
                    foreach (cylatroLieferant oLief in oLieferantList)
                    {
                        if (oLief.kLieferant == oLiefart.tLieferant_kLieferant)
                        {
                            // The break stops at the first supplier with this key; oLieferantList
                            // comes from one query on tLieferant, so one match is expected.
                            oLiefart.Lieferant = oLief;
                            break;
                        }
                    }
                }
            }



            //Listview Staffelpreise
            lvStaffelPreise.ListViewID = 104; //Hardcoded
            // Unlike the supplier list, the price list offers the standard settings column.
            lvStaffelPreise.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.STD;

            headers = new List<cylatroListViewExHeader>();
            // Both price columns are editable; typing into the last, empty row makes
            // lvStaffelPreise_AfterCylatroSubItemEndEditing append a new entry line.
            header = new cylatroListViewExHeader(1, 0, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_Ab_Menge, "tLiefArtikelPreis.fAb");
            header.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox;
            header.PropertyType = typeof(double);
            header.RoundHeader = true;
            header.RoundAnzahlStellen = 4;
            headers.Add(header);
            header = new cylatroListViewExHeader(2, 0, Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_ListViewExHeader_EK_Netto, "tLiefArtikelPreis.fPreisNetto");
            header.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox;
            header.PropertyType = typeof(double);
            header.RoundHeader = true;
            header.RoundAnzahlStellen = 4;
            headers.Add(header);
            lvStaffelPreise.setListViewHeader(headers);
            // The price grid starts bound to an empty list, as no supplier is selected yet.
            lvStaffelPreise.setDataObjectList(oLiefArtikelPreisListShow, false);


            // Disable die Anzeige der Gruppenboxen für Staffel- und Lieferanteneinstellungen,
            // wenn der erste Eintrag in der Artikeldetailmaske gemacht wird
            gbLieferantEinstellungen.Enabled = false;
            gbStaffelpreise.Enabled = false;


            //wenn der 1. Eintrag in den Artikeldetails gemacht wird, wird eine Referenz auf das leere gebunden und all
            // felder sind leer.
            RefreshLiefArtikel();

            // Selecting the first row loads its details through the selection handler.
            if (lvLiefArtikel.VirtualListSize > 0)
            {
                //Den ersten als Auto wählen.
                lvLiefArtikel.getLVI(0).Selected = true;
            }
            // Runs last, after the header text was formatted with the product data above.
            this.InitializeLocalizations();
        }


        /// <summary>
        /// Wired to the footer's cancel event; Close then raises FormClosing, which deletes the
        /// rows inserted in this dialog because lNotSaved was not emptied.
        /// </summary>
        private void btnAbort_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }


        /// <summary>
        /// Selection change handler: saves the previous supplier's edits, then either clears and
        /// locks the detail area or loads the newly selected supplier.
        /// </summary>
        private void lvLiefArtikel_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The currency label needs a fresh supplier object, loaded by the kLieferant read from
            // the selected row.
            if (lvLiefArtikel.SelectedCYLATROObjects.Count > 0)
            {
                // Loads the supplier only to show its currency in the net price label.
                cylatroLieferant LiefSelect = new cylatroLieferant(lvLiefArtikel.SelectedCYLATROObjects[0].GetInt32OrDefault("kLieferant")); //lade das Lieferantenobjekt des ausgewählten LiefArtikels
                // The currency ISO code fills the placeholder of the net price label.
                lblEK.Text = string.Format(Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Label_EKNetto, LiefSelect.cWaehrungISO);
            }


            // Staffelpreise
            if (gbStaffelpreise.Enabled)
            {
                //vorher gewähltes speichern
                LoadDataFromViewLiefArtikelDetails();

                // Redraws the supplier rows so values just written back, such as the net price or
                // lead time, appear in the list.
                lvLiefArtikel.refreshData(true);

                //Staffelpreis-Listview anpassen
                oLiefArtikelPreisListShow = new cylatroLiefartikelpreisList();
                lvStaffelPreise.setDataObjectList(oLiefArtikelPreisListShow, false);
            }

            // With nothing selected every field is reset to its empty value and all editing
            // buttons are disabled, so no edit can target a missing supplier.
            if (lvLiefArtikel.SelectedIndices.Count == 0) //wenn gar nichts markiert ist
            {
                // With no supplier selected, later write-backs must not run, and the disabled
                // group box below guarantees that.
                oLiefArtikelSelected = null;
                gbStaffelpreise.Enabled = false;
                nudAbnahmeIntervall.Value = 0;
                nudLagerbestand.Value = 0;
                nudLieferzeit.Value = 0;
                nudMindestAbnahme.Value = 0;
                tbLiefArtNr.Text = "";
                tbKommentar.Text = "";
                nudEKNetto.Value = 0;
                cbDropShipping.Checked = false;
                cbDropShippingBestandBenutzen.Checked = false;

                gbLieferantEinstellungen.Enabled = false;
                gbStaffelpreise.Enabled = false;
                btnLieferantStandard.Enabled = false;
                btnDropShipStandard.Enabled = false;
                btnRemoveLieferant.Enabled = false;
                tbLiefArtikelName.Text = "";
            }
            else
            {
                // The list only ever holds cylatroLiefartikel objects, so the first selected
                // object can be cast directly; MultiSelect is off, so it is the only one.
                RefreshViewLiefArtikelDetails((cylatroLiefartikel)lvLiefArtikel.SelectedCYLATROObjects[0]);
            }
        }

        /// <summary>
        /// Writes the detail fields and the tiered-price grid back into oLiefArtikelSelected and
        /// oLiefArtikelPreisList; it must run before the selection changes, or unsaved edits of the
        /// previous supplier are lost.
        /// </summary>
        private void LoadDataFromViewLiefArtikelDetails()
        {
            // Collects rows inserted in this pass, so they can be appended to
            // oLiefArtikelPreisList after the loops.
            cylatroLiefartikelpreisList oLiefArtikelPreisListAdd = new cylatroLiefartikelpreisList();
            // Prices already known by kLiefArtikelPreis are updated in place; anything else is a
            // new row typed into the empty trailing line of the grid.
            foreach (cylatroLiefartikelpreis oPreis in oLiefArtikelPreisListShow)
            {
                bool gefunden = false;
                foreach (cylatroLiefartikelpreis oPreisExists in oLiefArtikelPreisList)
                {
                    // Once a new row is inserted its key comes back from insertInDB and it is
                    // added to the full list, so on the next write-back it is found here and
                    // updated instead of inserted again.
                    if (oPreisExists.kLiefArtikelPreis == oPreis.kLiefArtikelPreis)
                    {
                        oPreisExists.fAb = oPreis.fAb;
                        oPreisExists.fPreisNetto = oPreis.fPreisNetto;
                        gefunden = true;
                        break;
                    }
                }
                if (!gefunden)
                {
                    // A new row is only inserted when its net price parses; a row with a quantity
                    // but no price, such as the empty trailing line, is skipped.
                    double.TryParse(cylatroLocalizer.LocalizeString(oPreis.GetStringOrDefault("fAb")), out double fAb);
                    // The text read from the row is passed through cylatroLocalizer before
                    // parsing; a row whose price does not parse is neither inserted nor kept in
                    // the full list.
                    if (double.TryParse(cylatroLocalizer.LocalizeString(oPreis.GetStringOrDefault("fPreisNetto")), out double fPreisNetto))
                    {
                        // The row is attached to the supplier shown, which is never null here
                        // because the caller only runs this while the group boxes are enabled.
                        oPreis.kLiefArtikel = oLiefArtikelSelected.kLiefArtikel;
                        oPreis.kLiefArtikelPreis = oPreis.insertInDB();
                        // The row already exists in the database at this point; keeping it in
                        // lNotSaved lets the closing handler delete it if the dialog is left
                        // without saving.
                        lNotSaved.Add(oPreis);  // wenn man das Fenster schließt und nicht gespeichert hat
                        oLiefArtikelPreisListAdd.Add(oPreis); //Wenn das Item noch neu ist, dann zur List hinzufügen, die Listview muss neu laden
                    }
                }
            }
            // New prices are collected first and appended afterwards so oLiefArtikelPreisList is
            // not changed while the inner loop walks it.
            foreach (var t in oLiefArtikelPreisListAdd)
            {
                oLiefArtikelPreisList.Add(t);
            }

            // Steuersatz entspechend der eingestellten Steueraktivierung ermitteln
            var steuerConfig = _steuerermittlung.GetSteuersatzOnly(new SteuerklasseKey(oArtikel.kSteuerklasse)) ?? 0;

            // Every numeric box is read through GetValueOrDefault, so an emptied box is stored as
            // 0 rather than as its last number.
            oLiefArtikelSelected.nMindestAbnahme = (int)GetValueOrDefault(nudMindestAbnahme);
            // The interval keeps its decimals as a double; for a divisible product a value of 2.5
            // is stored as 2.5.
            oLiefArtikelSelected.nAbnahmeIntervall = (double)GetValueOrDefault(nudAbnahmeIntervall);
            oLiefArtikelSelected.nLieferzeit = (int)GetValueOrDefault(nudLieferzeit);
            oLiefArtikelSelected.fLagerbestand = (double)GetValueOrDefault(nudLagerbestand);
            oLiefArtikelSelected.cLiefArtNr = tbLiefArtNr.Text;
            oLiefArtikelSelected.cSonstiges = tbKommentar.Text;
            oLiefArtikelSelected.fEKNetto = (double)GetValueOrDefault(nudEKNetto);
            // Gross is rounded to 4 places, half away from zero, to match the 4 decimal places of
            // the net field; with 19 percent, a net of 10.0000 gives 11.9000.
            oLiefArtikelSelected.fEKBrutto = Math.Round(oLiefArtikelSelected.fEKNetto.ToBrutto(steuerConfig), 4, MidpointRounding.AwayFromZero);
            // The check boxes map to the stored flags 1 for checked and 0 for unchecked.
            oLiefArtikelSelected.nDropShipping = (short)(cbDropShipping.Checked ? 1 : 0);
            oLiefArtikelSelected.nLagerBeachten = (short)(cbDropShippingBestandBenutzen.Checked ? 1 : 0);
            // The supplier item name is taken as typed; an empty text box stores an empty name.
            oLiefArtikelSelected.cName = tbLiefArtikelName.Text;
        }

        /// <summary>
        /// Returns 0 when the box text is empty, because Value keeps its last number even after the
        /// user clears the text.
        /// </summary>
        public static decimal GetValueOrDefault(NumericUpDown nud)
        {
            //Value ist default 0 und nie null, aber wenn nut die Zahl eingegeben wird, zeigt er keine 0 in der Textbox an.
            if (!string.IsNullOrEmpty(nud.Text))
            {
                // A box showing text returns its Value even if the text was edited but not yet
                // committed, since only emptiness is checked.
                return nud.Value;
            }
            return 0;
        }

        /// <summary>
        /// Binds the given supplier item to the detail fields and shows its tiered prices sorted by
        /// quantity, plus one empty row at the end that serves as the entry line for a new tier.
        /// </summary>
        private void RefreshViewLiefArtikelDetails(cylatroLiefartikel oLiefArtikel)
        {
            // A new list is built for each shown supplier, so the grid never mixes rows of two
            // suppliers.
            oLiefArtikelPreisListShow = new cylatroLiefartikelpreisList();
            oLiefArtikelSelected = oLiefArtikel;

            // Only rows of this supplier are taken and sorted ascending by quantity; rows with
            // equal quantities keep their order in the full list, since OrderBy is stable.
            foreach (var oPreis in oLiefArtikelPreisList.Where(oPreis => oPreis.kLiefArtikel == oLiefArtikelSelected.kLiefArtikel).OrderBy(oPreis => oPreis.fAb))
            {
                oLiefArtikelPreisListShow.Add(oPreis);
            }

            // The trailing row has no key and no values; the write-back skips it unless a net
            // price was typed into it.
            var oPreisClear = new cylatroLiefartikelpreis();
            oLiefArtikelPreisListShow.Add(oPreisClear);

            // Enabling both group boxes also arms the write-back in the selection handler for the
            // next selection change.
            gbLieferantEinstellungen.Enabled = true;
            gbStaffelpreise.Enabled = true;

            lvStaffelPreise.setDataObjectList(oLiefArtikelPreisListShow, false);


            // Values from the database go through setNumericUpDownValue so an out-of-range stored
            // value cannot throw on assignment.
            setNumericUpDownValue(nudMindestAbnahme, oLiefArtikelSelected.nMindestAbnahme);
            setNumericUpDownValue(nudAbnahmeIntervall, (decimal)oLiefArtikelSelected.nAbnahmeIntervall);
            setNumericUpDownValue(nudLieferzeit, oLiefArtikelSelected.nLieferzeit);
            // Stock and net price are read by member name as decimals, avoiding a
            // double-to-decimal conversion of the typed properties.
            setNumericUpDownValue(nudLagerbestand, oLiefArtikelSelected.GetDecimalOrDefault("fLagerbestand"));
            tbLiefArtNr.Text = oLiefArtikelSelected.cLiefArtNr;
            tbKommentar.Text = oLiefArtikelSelected.cSonstiges;
            setNumericUpDownValue(nudEKNetto, oLiefArtikelSelected.GetDecimalOrDefault("fEKNetto"));
            cbDropShipping.Checked = (oLiefArtikelSelected.nDropShipping == 1);
            cbDropShippingBestandBenutzen.Checked = (oLiefArtikelSelected.nLagerBeachten == 1);
            // Dropshipping can only be switched on, and a default dropshipping supplier only
            // chosen, when the supplier itself allows it.
            if (oLiefArtikelSelected.Lieferant.nDropshipping <= 0)
            {
                // Disabling the box leaves its checked state from the stored flag as it is; only
                // changing it is blocked.
                cbDropShipping.Enabled = false;
                btnDropShipStandard.Enabled = false;
            }
            else
            {
                cbDropShipping.Enabled = true;
                btnDropShipStandard.Enabled = true;
            }


            // Dates before the picker's MinDate, such as an unset date, would throw on assignment,
            // so the picker then keeps its previous value.
            if (oLiefArtikelSelected.dLBGeaendert >= dtpLiefBestand.MinDate)
            {
                dtpLiefBestand.Value = oLiefArtikelSelected.dLBGeaendert;
            }
            // The default and remove buttons only need a selected row, so they are enabled for
            // every supplier.
            btnLieferantStandard.Enabled = true;
            btnRemoveLieferant.Enabled = true;
            // The name box is filled last; the write-back reads it into cName on the next
            // selection change.
            tbLiefArtikelName.Text = oLiefArtikelSelected.cName;
        }

        /// <summary>
        /// Clamps the value to the box's range, since assigning a value outside Minimum..Maximum
        /// throws; with Maximum 100000000, a stock of 200000000 is shown as 100000000.
        /// </summary>
        private static void setNumericUpDownValue(NumericUpDown nud, decimal value)
        {
            // The inner Min caps at Maximum and the outer Max raises to Minimum; a negative value
            // with Minimum 0 is shown as 0.
            nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, value));
        }

        /// <summary>
        /// Wired to the footer's OK event; every loaded supplier item and price row is updated, not
        /// only changed ones, because no change tracking exists.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Clearing the selection fires SelectedIndexChanged, which copies the detail fields
            // and any new tiered prices of the last selected supplier into the in-memory objects,
            // so they are written by the update loops below.
            lvLiefArtikel.SelectedIndices.Clear(); // Der letzte gewählte soll noch gespeichert werden, deshalb auf NULL setzen
            foreach (var oObj in oLiefArtikelList)
            {
                // New supplier items were inserted when added, so updating them here writes the
                // values edited since then.
                oObj.updateInDB();
            }
            foreach (var oObj in oLiefArtikelPreisList)
            {
                oObj.updateInDB();
            }
            foreach (cylatroObject j in lToDelete)
            {
                // Removed rows are deleted only now, after all updates have run.
                j.Delete();
            }
            lToDelete.Clear();
            // lNotSaved must be emptied before Close, because Close raises FormClosing, which
            // would otherwise delete the rows just saved.
            lNotSaved.Clear();

            // The caller sees OK only through this path; cancel sets Abort.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Rows inserted while the dialog was open are deleted again here; a successful save
        /// empties lNotSaved first, so only an unsaved close removes them.
        /// </summary>
        private void LieferantenArtikelZuordnung_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including after save, cancel and the window's close button;
            // after a save the list is empty, so nothing is deleted then.
            foreach (cylatroObject j in lNotSaved)
            {
                j.Delete();
            }
        }

        /// <summary>
        /// Removes the selected tiered prices from the shown list and the full list; rows that came
        /// from the database are queued for deletion on save. The last row is kept because it is
        /// the entry line.
        /// </summary>
        private void btnDeleteStaffel_Click(object sender, EventArgs e)
        {
            // More than one row is required because the trailing entry line is always present;
            // with only that line there is nothing to delete.
            if (lvStaffelPreise.SelectedIndices.Count > 0 && lvStaffelPreise.VirtualListSize > 1)
            {
                foreach (int i in lvStaffelPreise.SelectedIndices)
                {
                    // The key is read before RemoveAt, since the shown row is gone afterwards and
                    // the key is needed to find the same row in the full list.
                    int id = oLiefArtikelPreisListShow[i].kLiefArtikelPreis;
                    // Rows loaded from the database are queued for deletion on save; rows inserted
                    // in this dialog are already in lNotSaved.
                    if (lvStaffelPreise.SelectedCYLATROObjects[0].FilledFromDB)
                    {
                        lToDelete.Add(lvStaffelPreise.SelectedCYLATROObjects[0]);
                    }
                    oLiefArtikelPreisListShow.RemoveAt(i);

                    int index = 0;
                    bool found = false;
                    // The full list is searched linearly by kLiefArtikelPreis, counting the
                    // position of the match.
                    foreach (cylatroLiefartikelpreis oPreis in oLiefArtikelPreisList)
                    {
                        if (oPreis.kLiefArtikelPreis == id)
                        {
                            found = true;
                            break;
                        }
                        index++;
                    }

                    // The entry line has no key in the full list, so it is only removed when a
                    // matching key is found.
                    if (found)
                        oLiefArtikelPreisList.RemoveAt(index);
                }
            }
            // Rebinding makes the grid show the shortened list; the tier columns of the supplier
            // list are only rebuilt by RefreshLiefArtikel.
            lvStaffelPreise.setDataObjectList(oLiefArtikelPreisListShow, false);
        }

        /// <summary>
        /// Removes the selected supplier and all its tiered prices from the lists; the database
        /// rows are queued in lToDelete and only deleted on save.
        /// </summary>
        private void btnRemoveLieferant_Click(object sender, EventArgs e)
        {
            // Nothing happens when no supplier is selected, since the button is also disabled in
            // that state.
            if (lvLiefArtikel.SelectedIndices.Count > 0)
            {
                int index = lvLiefArtikel.SelectedIndices[0];
                // The key defaults to -1 when the row has no kLiefArtikel value.
                int kLiefArtikel = lvLiefArtikel.GetObjectAt(index).GetInt32OrDefault("kLiefArtikel", -1);

                // Clearing the selection writes back the current edits through the selection
                // handler and locks the detail area before the item is removed.
                lvLiefArtikel.SelectedIndices.Clear();
                int i = 0;
                // A product can be linked to a supplier item only once, so the first match by
                // kLiefArtikel is the one to remove.
                foreach (cylatroLiefartikel oLiefArtikel in oLiefArtikelList) // alle Liefartikel des Artikels: 1 Liefartikel lässt sich nur einmal zu einem Artikel zuordnen
                {
                    if (oLiefArtikel.kLiefArtikel == kLiefArtikel)
                    {
                        break; //den gefunden soll er löschen
                    }
                    i++;
                }
                // The key of the found item is kept, because its prices are matched by it after
                // the item leaves the list.
                int kLiefArtikelTemp = oLiefArtikelList[i].kLiefArtikel;
                // The item is queued for deletion on save; an item added in this dialog is also in
                // lNotSaved, so it is deleted on close either way.
                lToDelete.Add(oLiefArtikelList[i]);
                oLiefArtikelList.RemoveAt(i);

                List<int> liIndexPreisListAll = new List<int>();
                int ii = 0;
                // The positions of all price rows of this item are collected in ascending order
                // first, then removed in a separate pass.
                foreach (cylatroLiefartikelpreis oPreis in oLiefArtikelPreisList)
                {
                    if (oPreis.kLiefArtikel == kLiefArtikelTemp) // alle Liefartikelpreise des Artikels: 1 Liefartikel hat viele Liefartikelpreise
                    {
                        liIndexPreisListAll.Add(ii);
                    }
                    ii++;
                }
                if (liIndexPreisListAll.Count > 0)
                {
                    // Indexes are walked from last to first so that each RemoveAt leaves the
                    // remaining stored indexes valid.
                    for (int j = liIndexPreisListAll.Count - 1; j >= 0; j--)
                    {
                        lToDelete.Add(oLiefArtikelPreisList[liIndexPreisListAll[j]]);
                        oLiefArtikelPreisList.RemoveAt(liIndexPreisListAll[j]);
                    }
                }

                //wenn es keinen Standardartikel mehr gibt, dann einen neuen zuweisen.
                bool hasStandard = false;
                foreach (cylatroLiefartikel oLiefArtikel in oLiefArtikelList)
                {
                    if (oLiefArtikel.nStandard == 1)
                    {
                        hasStandard = true;
                        break;
                    }
                }

                // If the removed supplier was the default, the first remaining one becomes the
                // default; with no supplier left, there is no default.
                if (!hasStandard && oLiefArtikelList.Count > 0)
                {
                    oLiefArtikelList[0].nStandard = 1;
                }

                // The grid is cleared, since no supplier is selected after removal.
                oLiefArtikelPreisListShow = new cylatroLiefartikelpreisList();
                lvStaffelPreise.setDataObjectList(oLiefArtikelPreisListShow, true);

                // Rebuilds the tier columns and rebinds the supplier list so the removed row
                // disappears.
                RefreshLiefArtikel();
            }
        }

        /// <summary>
        /// Makes the selected supplier the only default dropshipping supplier and turns
        /// dropshipping on for it; every other supplier loses the default flag but keeps its own
        /// dropshipping setting.
        /// </summary>
        private void btnDropShipStandard_Click(object sender, EventArgs e)
        {
            // -1 means nothing was selected, so no row is reselected at the end.
            int index = -1;

            if (lvLiefArtikel.SelectedIndices.Count > 0)
            {
                index = lvLiefArtikel.SelectedIndices[0];
                // The supplier key is read from the selected row; flags are then set for every
                // item with that supplier key, not by the item key.
                int kLieferant = lvLiefArtikel.SelectedCYLATROObjects[0].GetInt32OrDefault("tLieferant_kLieferant");

                //Lieferant muss Dropshipping untersützen
               foreach (cylatroLieferant oLief in oLieferantList)
                    if (oLief.kLieferant == kLieferant)
                    {
                        if (oLief.nDropshipping != 1) // kein Dropshipping
                        {
                            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Lieferant_Unterstützt_Kein_Dropshipping, false);
                            return;
                        }
                        break;
                    }

                // Clearing the selection first saves the detail edits of the current supplier
                // before the flags are changed and the list is rebound.
                lvLiefArtikel.SelectedIndices.Clear();
                foreach (cylatroLiefartikel oLiefArtikel in oLiefArtikelList)
                {
                    if (oLiefArtikel.tLieferant_kLieferant == kLieferant)
                    {
                        // Setting nDropShipping as well makes the default dropshipping supplier
                        // always dropshipping capable.
                        oLiefArtikel.nDropShippingStandard = 1;
                        oLiefArtikel.nDropShipping = 1;
                    }
                    else
                    {
                        oLiefArtikel.nDropShippingStandard = 0;
                    }
                }

                // Rebinds the list so the yellow-green colour moves to the new default row.
                RefreshLiefArtikel();
            }

            lvLiefArtikel.BringToFront();
            // The row that was selected before the refresh is selected again so the details stay
            // on the same supplier.
            if (index > -1)
            {
                // Reselecting the row fires the selection handler, which reloads the details of
                // the same supplier.
                lvLiefArtikel.Items[index].Selected = true;
            }
        }

        /// <summary>
        /// Sets the default flag on the selected supplier and clears it on all others, so exactly
        /// one supplier is the default.
        /// </summary>
        private void btnLieferantStandard_Click(object sender, EventArgs e)
        {
            // -1 means nothing was selected, so no row is reselected at the end.
            int index = -1;
            if (lvLiefArtikel.SelectedIndices.Count > 0)
            {
                index = lvLiefArtikel.SelectedIndices[0];
                int kLieferant = lvLiefArtikel.SelectedCYLATROObjects[0].GetInt32OrDefault("tLieferant_kLieferant");

                // Clearing the selection writes back the current edits before the default flags
                // are changed.
                lvLiefArtikel.SelectedIndices.Clear();
                foreach (cylatroLiefartikel oLiefArtikel in oLiefArtikelList)
                {
                    // Matching by supplier key; the add handler refuses a second item for the same
                    // supplier, so one row is expected to match.
                    if (oLiefArtikel.tLieferant_kLieferant == kLieferant)
                    {
                        oLiefArtikel.nStandard = 1;
                    }
                    else
                    {
                        oLiefArtikel.nStandard = 0;
                    }
                }
                // Rebinds the list so the yellow colour moves to the new default row.
                RefreshLiefArtikel();
            }
            lvLiefArtikel.BringToFront();
            if (index > -1)
            {
                // Reselecting the same index loads the details of the same supplier again.
                lvLiefArtikel.Items[index].Selected = true;
            }
        }

        /// <summary>
        /// Fills the five tier columns of each supplier row from its prices in ascending quantity
        /// order; more than five tiers are not shown in the list, but they are kept.
        /// </summary>
        private void RefreshLiefArtikel()
        {
            // Clearing the selection fires the selection handler, which writes back pending edits
            // if a supplier was shown and then locks the detail area.
            lvLiefArtikel.SelectedIndices.Clear();
            foreach (var oLiefArtikel in oLiefArtikelList)
            {
                // The query is deferred and runs when the loop below walks it, once per supplier
                // item.
                var oPreise = oLiefArtikelPreisList
                    .Where(oPreis => oPreis.kLiefArtikel == oLiefArtikel.kLiefArtikel)
                    .OrderBy(oPreis => oPreis.fAb);
                // i is the tier number, 1 for the lowest quantity.
                int i = 1;
                foreach (var oPreis in oPreise)
                {
                    switch (i)
                    {
                        case 1:
                            // With prices from 10, 1 and 5 pieces, fStaffel1 gets the price from
                            // 1, fStaffel2 from 5 and fStaffel3 from 10; the resource text formats
                            // quantity and net price.
                            oLiefArtikel.SetValue("fStaffel1", string.Format(Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Lief_Artikel_Value_Ab, oPreis.fAb, oPreis.fPreisNetto));
                            break;
                        case 2:
                            oLiefArtikel.SetValue("fStaffel2", string.Format(Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Lief_Artikel_Value_Ab, oPreis.fAb, oPreis.fPreisNetto));
                            break;
                        case 3:
                            oLiefArtikel.SetValue("fStaffel3", string.Format(Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Lief_Artikel_Value_Ab, oPreis.fAb, oPreis.fPreisNetto));
                            break;
                        case 4:
                            oLiefArtikel.SetValue("fStaffel4", string.Format(Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Lief_Artikel_Value_Ab, oPreis.fAb, oPreis.fPreisNetto));
                            break;
                        case 5:
                            oLiefArtikel.SetValue("fStaffel5", string.Format(Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Lief_Artikel_Value_Ab, oPreis.fAb, oPreis.fPreisNetto));
                            break;
                    }
                    i++;
                    // Stops after the fifth tier, since the list only has the columns fStaffel1 to
                    // fStaffel5.
                    if (i == 6)
                        break;
                }
            }

            // Rebinds the supplier list so the newly set tier texts are shown.
            lvLiefArtikel.setDataObjectList(oLiefArtikelList, true);
        }


        /// <summary>
        /// Wired to the price grid's SubItemEndEditing event; the entry line is handled in the
        /// after-editing handler instead.
        /// </summary>
        private void lvStaffelPreise_SubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {

        }

        /// <summary>
        /// After a cell edit in the supplier list the gross price is recalculated from the edited
        /// net price, and the details are reloaded so both views agree.
        /// </summary>
        private void lvLiefArtikel_AfterCylatroSubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            // e.Object is the row edited in the list, which is a cylatroLiefartikel like every
            // object in this list.
            var oLiefArtikel = (cylatroLiefartikel)e.Object;

            // Steuersatz ermitteln
            var steuerConfig = _steuerermittlung.GetSteuersatzOnly(new SteuerklasseKey(oArtikel.kSteuerklasse)) ?? 0;

            // Same rounding as in the write-back: 4 places, half away from zero, from the net
            // price and the product's tax rate.
            oLiefArtikel.fEKBrutto = Math.Round(oLiefArtikel.fEKNetto.ToBrutto(steuerConfig), 4, MidpointRounding.AwayFromZero);

            // Reloads the details from the edited object so the detail boxes show the value typed
            // in the list, and the next write-back does not overwrite it with the old box value.
            RefreshViewLiefArtikelDetails(oLiefArtikel);
        }

        /// <summary>
        /// Adds the supplier chosen in the combo box as a new supplier item for this product and
        /// remembers that choice for the next time the dialog opens.
        /// </summary>
        private void cylatroBtnLieferantHinzufuegen_OnClick(object sender, EventArgs e)
        {
            // Without active suppliers there is nothing to add, and SelectedItem would be null.
            if (cbLieferant.Items.Count == 0)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_MessageBox_Keinen_Lieferanten_Zum_Hinzufügen);
                return;
            }

            // The supplier is loaded fresh by the key of the selected combo box item, for its
            // currency, lead time and dropshipping flag.
            var oLief = new cylatroLieferant(Convert.ToInt32(((cylatroLieferant)((talteNor.cylatroComboBoxItemAmazon)cbLieferant.SelectedItem).ValueObject).kLieferant));

            // Gucken ob schon in der LieferantenListe vorhanden, ist, falls ja, nicht hinzufügen
            foreach (cylatroLiefartikel LiefArtikel in oLiefArtikelList)
            {
                if (LiefArtikel.tLieferant_kLieferant == oLief.kLieferant)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                        string.Format(Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_MessageBox_Befindet_Sich_In_Der_Liste, oLief.cFirma), 
                        icon: MessageBoxIcon.Information);
                    return;
                }
            }

            var oLiefNew = new cylatroLiefartikel();
            oLiefNew.tArtikel_kArtikel = oArtikel.kArtikel;
            oLiefNew.tLieferant_kLieferant = oLief.kLieferant;
            // The currency member is added or set from the supplier's ISO code, as the list shows
            // tLiefartikel.cWaehrung.
            oLiefNew.addOrSetMember("cWaehrung", oLief.cWaehrungISO);
            // The supplier item name starts as the product name and can be changed in the details.
            oLiefNew.cName = oArtikel.cName;
            // Virtual properties give the new item the members that the load query gets from the
            // join and the placeholder columns, so the list can show them.
            oLiefNew.AddVirtualProperty("cFirma", oLief.cFirma);
            oLiefNew.AddVirtualProperty("fStaffel1", "");
            oLiefNew.AddVirtualProperty("fStaffel2", "");
            oLiefNew.AddVirtualProperty("fStaffel3", "");
            oLiefNew.AddVirtualProperty("fStaffel4", "");
            oLiefNew.AddVirtualProperty("fStaffel5", "");


            // A new item is dropshipping capable exactly when its supplier has nDropshipping 1.
            if (oLief.nDropshipping == 1)
            {
                oLiefNew.nDropShipping = 1;
            }
            else
            {
                oLiefNew.nDropShipping = 0;
            }

            oLiefNew.nDropShippingStandard = 0;
            oLiefNew.nStandard = 0;


            // falls der Lieferant eine andere Lieferzeit gesetzt hat, lieber diese als default nehmen
            if (oLief.nLieferzeit > 0)
            {
                oLiefNew.nLieferzeit = oLief.nLieferzeit;
            }
            else
            {
                oLiefNew.nLieferzeit = 7;
            }

            // The row is inserted right away so it has a key that tiered prices can refer to;
            // lNotSaved removes it again if the dialog is not saved.
            oLiefNew.insertInDB();

            // Appended at the end, so after the refresh the new item is the last row.
            oLiefArtikelList.Add(oLiefNew);
            // The first supplier of a product becomes the default, and also the default
            // dropshipping supplier if it allows dropshipping.
            if (oLiefArtikelList.Count == 1)
            {
                oLiefNew.nStandard = 1;
                if (oLiefNew.nDropShipping == 1)
                {
                    oLiefNew.nDropShippingStandard = 1;
                }
            }
            // The link lets RefreshViewLiefArtikelDetails read the supplier's dropshipping flag
            // without another load.
            oLiefNew.Lieferant = oLief;
            // Tracked so the closing handler deletes the inserted row if the dialog is not saved.
            lNotSaved.Add(oLiefNew);

            // Rebuilding clears the selection first, which writes back the previous supplier's
            // edits.
            RefreshLiefArtikel();
            // Selecting the last row loads the new item's details through the selection handler.
            lvLiefArtikel.Items[lvLiefArtikel.Items.Count - 1].Selected = true;
            // Delete then insert keeps exactly one stored entry for the last chosen supplier; the
            // constructor reads it to preselect the combo box.
            DB.executeCommandSQL(string.Format(@"DELETE FROM tOptions WHERE cKey = 'LieferantArtikelZuordnenComboBox';
INSERT INTO tOptions (cKey, cValue) VALUES ('LieferantArtikelZuordnenComboBox', '{0}');", oLief.kLieferant));
        }

        private void cbLieferant_KeyDown(object sender, KeyEventArgs e)
        {
            // The combo box is a drop-down list, so Enter can only confirm one of the listed
            // suppliers.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                // Enter in the combo box works like the assign button.
                cylatroBtnLieferantHinzufuegen_OnClick(null, null);
            }
        }

        /// <summary>
        /// Editing the last, empty row of the tiered-price grid appends a new empty row, so there
        /// is always an entry line at the end.
        /// </summary>
        private void lvStaffelPreise_AfterCylatroSubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            // Only editing the last row, the entry line, adds a new one; editing an earlier row
            // changes nothing in the list.
            if (e.Item.Index == lvStaffelPreise.Items.Count - 1)
            {
                var oPreis = new cylatroLiefartikelpreis();
                // The new entry line already carries the shown supplier's key, even before it is
                // inserted.
                oPreis.kLiefArtikel = oLiefArtikelSelected.kLiefArtikel;
                oLiefArtikelPreisListShow.Add(oPreis);
                // Rebinding makes the new empty row visible as the next entry line.
                lvStaffelPreise.setDataObjectList(oLiefArtikelPreisListShow, false);
            }
        }
        /// <summary>
        /// Checking dropshipping for a supplier that does not allow it shows a message and unchecks
        /// the box again.
        /// </summary>
        private void cbDropShipping_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking is checked; unchecking, including the reset below, passes through
            // without a message.
            if (cbDropShipping.Checked && lvLiefArtikel.SelectedIndices.Count > 0)
            {
                // Only the supplier key of the selected row is needed for the check.
                int index = lvLiefArtikel.SelectedIndices[0];
                int kLieferant = lvLiefArtikel.SelectedCYLATROObjects[0].GetInt32OrDefault("tLieferant_kLieferant");

                //Lieferant muss Dropshipping untersützen
                foreach (cylatroLieferant oLief in oLieferantList)
                {
                    if (oLief.kLieferant == kLieferant)
                    {
                        // The message also appears when RefreshViewLiefArtikelDetails sets the box
                        // from a stored flag of a supplier without dropshipping.
                        if (oLief.nDropshipping != 1) // kein Dropshipping
                        {
                            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Lieferant_Unterstützt_Kein_Dropshipping, icon: MessageBoxIcon.Information);
                            // Unchecking fires this handler again, which then returns at once
                            // because the box is no longer checked.
                            cbDropShipping.Checked = false;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adding the supplier's stock to the own stock needs a product with stock management; when
        /// cLagerAktiv is "N" the box is unchecked again.
        /// </summary>
        private void cbDropShippingBestandBenutzen_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking is blocked; unchecking and products with other cLagerAktiv values pass
            // through.
            if (cbDropShippingBestandBenutzen.Checked && oArtikel.cLagerAktiv == "N")
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_MessageBox_Artikel_Ohne_Lagerbestand, false);
                // Resetting the box fires this handler again with Checked false, which does
                // nothing.
                cbDropShippingBestandBenutzen.Checked = false;
            }
        }

        /// <summary>
        /// Sets every visible text from the resources; it runs at the end of the constructor, after
        /// the controls and footer buttons exist.
        /// </summary>
        public void InitializeLocalizations()
        {
            // Footer buttons are looked up by type, so the buttons added in
            // InitializeFooterButtons must exist before this runs.
            cylatroDialogFooter1.getButton(cylatroFooterType.Abort).Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Button_Footer_Abbrechen;
            cylatroDialogFooter1.getButton(cylatroFooterType.Save).Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Footer_Button_Speichern;
            pnlHeader.Description = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_HeaderDescription_Lieferanten_Pro_Artikel_Verwalten;
            pnlHeader.HelpText = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Header_HelpText;
            pnlHeader.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Header_Text_Lieferanten_Zuordnen;
            pnlHeader.HelpText = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Header_HelpText_Dokumentation;
            this.gbLieferantEinstellungen.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_GroupBox_Lieferanteneinstellungen;
            this.label9.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Label_Aenderung_Lieferantenbestandes;
            this.label8.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Label_Lieferant_Artikelname;
            this.cbDropShippingBestandBenutzen.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_CheckBox_Lagerbestand_Hinzufuegen;
            this.cbDropShipping.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_CheckBox_Dropshipping_Moeglich;
            this.lblEK.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Label_EKNetto;
            this.label6.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Label_Kommentar;
            this.label4.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Label_Lieferantenbestand;
            this.label5.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Label_Lieferant_Artikelnummer;
            this.label3.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Label_Lieferzeit_In_Tagen;
            this.label2.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Label_Abnahmeintervall;
            this.label1.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Label_Mindestabnahme;
            this.gbStaffelpreise.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_GroupBox_Staffelpreise;
            this.btnDeleteStaffel.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Button_Loeschen;
            this.groupBox4.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_GroupBox_Von_Folgenden_Lieferanten;
            this.btnRemoveLieferant.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Button_Lieferant_Entfernen;
            this.btnDropShipStandard.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Button_Dropshipping_Lieferant_Setzen;
            this.btnLieferantStandard.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Button_Standardlieferant_Setzen;
            this.groupBox5.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_GroupBox_Lieferant_Hinzufuegen;
            this.cylatroBtnLieferantHinzufuegen.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Button_Zuordnen;
            this.Text = Resources.LieferantenverwaltungResources.LieferantenArtikelZuordnung_Header_Fenster_Lieferanten_Zuordnen;
        }

        /// <summary>
        /// Clearing first ensures the footer holds exactly these two buttons.
        /// </summary>
        private void InitializeFooterButtons()
        {
            // The footer only shows save and cancel, replacing any default buttons.
            cylatroDialogFooter1.Buttons.Clear();
            // The button names are fixed texts; their shown texts come from
            // InitializeLocalizations.
            cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save, Name = "Speichern" });
            cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel, Name = "Abbrechen" });
        }

        /// <summary>
        /// The container is disposed only when called with disposing true; base.Dispose runs in
        /// every case.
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
        /// Builds the fixed-size layout: minimum and maximum size are equal, both group boxes and
        /// the date picker start disabled, the numeric boxes range from 0 to 100000000 with 4
        /// decimals for stock and net price, and both lists allow only one selected row. All event
        /// handlers of the dialog are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LieferantenArtikelZuordnung));
            this.pnlHeader = new cylatroDialogHeader();
            this.gbLieferantEinstellungen = new System.Windows.Forms.GroupBox();
            this.dtpLiefBestand = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.tbLiefArtikelName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbDropShippingBestandBenutzen = new System.Windows.Forms.CheckBox();
            this.nudEKNetto = new System.Windows.Forms.NumericUpDown();
            this.nudLagerbestand = new System.Windows.Forms.NumericUpDown();
            this.nudLieferzeit = new System.Windows.Forms.NumericUpDown();
            this.nudAbnahmeIntervall = new System.Windows.Forms.NumericUpDown();
            this.nudMindestAbnahme = new System.Windows.Forms.NumericUpDown();
            this.cbDropShipping = new System.Windows.Forms.CheckBox();
            this.tbKommentar = new System.Windows.Forms.TextBox();
            this.tbLiefArtNr = new System.Windows.Forms.TextBox();
            this.lblEK = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbStaffelpreise = new System.Windows.Forms.GroupBox();
            this.btnDeleteStaffel = new System.Windows.Forms.Button();
            this.lvStaffelPreise = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lvLiefArtikel = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.btnRemoveLieferant = new System.Windows.Forms.Button();
            this.btnDropShipStandard = new System.Windows.Forms.Button();
            this.btnLieferantStandard = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cylatroBtnLieferantHinzufuegen = new System.Windows.Forms.Button();
            this.cbLieferant = new System.Windows.Forms.ComboBox();
            this.cylatroDialogFooter1 = new cylatroDialogFooter();
            this.gbLieferantEinstellungen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEKNetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLagerbestand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLieferzeit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAbnahmeIntervall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMindestAbnahme)).BeginInit();
            this.gbStaffelpreise.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Description = "Hier können Sie die Lieferanten pro Artikel verwalten";
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.HelpText = "Hilfe";
            this.pnlHeader.HelpUrl = string.Empty;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(981, 50);
            this.pnlHeader.TabIndex = 1;
            this.pnlHeader.Text = "Lieferanten einem Artikel zuordnen";
            this.pnlHeader.HelpText = "Dokumentation";
            // 
            // gbLieferantEinstellungen
            // 
            this.gbLieferantEinstellungen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbLieferantEinstellungen.Controls.Add(this.dtpLiefBestand);
            this.gbLieferantEinstellungen.Controls.Add(this.label9);
            this.gbLieferantEinstellungen.Controls.Add(this.tbLiefArtikelName);
            this.gbLieferantEinstellungen.Controls.Add(this.label8);
            this.gbLieferantEinstellungen.Controls.Add(this.cbDropShippingBestandBenutzen);
            this.gbLieferantEinstellungen.Controls.Add(this.nudEKNetto);
            this.gbLieferantEinstellungen.Controls.Add(this.nudLagerbestand);
            this.gbLieferantEinstellungen.Controls.Add(this.nudLieferzeit);
            this.gbLieferantEinstellungen.Controls.Add(this.nudAbnahmeIntervall);
            this.gbLieferantEinstellungen.Controls.Add(this.nudMindestAbnahme);
            this.gbLieferantEinstellungen.Controls.Add(this.cbDropShipping);
            this.gbLieferantEinstellungen.Controls.Add(this.tbKommentar);
            this.gbLieferantEinstellungen.Controls.Add(this.tbLiefArtNr);
            this.gbLieferantEinstellungen.Controls.Add(this.lblEK);
            this.gbLieferantEinstellungen.Controls.Add(this.label6);
            this.gbLieferantEinstellungen.Controls.Add(this.label4);
            this.gbLieferantEinstellungen.Controls.Add(this.label5);
            this.gbLieferantEinstellungen.Controls.Add(this.label3);
            this.gbLieferantEinstellungen.Controls.Add(this.label2);
            this.gbLieferantEinstellungen.Controls.Add(this.label1);
            this.gbLieferantEinstellungen.Enabled = false;
            this.gbLieferantEinstellungen.Location = new System.Drawing.Point(12, 380);
            this.gbLieferantEinstellungen.Name = "gbLieferantEinstellungen";
            this.gbLieferantEinstellungen.Size = new System.Drawing.Size(625, 216);
            this.gbLieferantEinstellungen.TabIndex = 0;
            this.gbLieferantEinstellungen.TabStop = false;
            this.gbLieferantEinstellungen.Text = "Lieferanteneinstellungen";
            // 
            // dtpLiefBestand
            // 
            this.dtpLiefBestand.CustomFormat = "dd.MM.yyyy - HH:mm:ss";
            this.dtpLiefBestand.Enabled = false;
            this.dtpLiefBestand.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpLiefBestand.Location = new System.Drawing.Point(9, 161);
            this.dtpLiefBestand.Name = "dtpLiefBestand";
            this.dtpLiefBestand.Size = new System.Drawing.Size(342, 20);
            this.dtpLiefBestand.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 145);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(213, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Letzte Änderung des Lieferantenbestandes:";
            // 
            // tbLiefArtikelName
            // 
            this.tbLiefArtikelName.Location = new System.Drawing.Point(389, 22);
            this.tbLiefArtikelName.Name = "tbLiefArtikelName";
            this.tbLiefArtikelName.Size = new System.Drawing.Size(230, 20);
            this.tbLiefArtikelName.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(278, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(109, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Lieferant Artikelname:";
            // 
            // cbDropShippingBestandBenutzen
            // 
            this.cbDropShippingBestandBenutzen.AutoSize = true;
            this.cbDropShippingBestandBenutzen.Location = new System.Drawing.Point(144, 187);
            this.cbDropShippingBestandBenutzen.Name = "cbDropShippingBestandBenutzen";
            this.cbDropShippingBestandBenutzen.Size = new System.Drawing.Size(353, 17);
            this.cbDropShippingBestandBenutzen.TabIndex = 7;
            this.cbDropShippingBestandBenutzen.Text = "La&gerbestand des Lieferanten zum eigenen Lagerbestand hinzufügen\r\n";
            this.cbDropShippingBestandBenutzen.UseVisualStyleBackColor = true;
            this.cbDropShippingBestandBenutzen.CheckedChanged += new System.EventHandler(this.cbDropShippingBestandBenutzen_CheckedChanged);
            // 
            // nudEKNetto
            // 
            this.nudEKNetto.DecimalPlaces = 4;
            this.nudEKNetto.Location = new System.Drawing.Point(109, 115);
            this.nudEKNetto.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudEKNetto.Name = "nudEKNetto";
            this.nudEKNetto.Size = new System.Drawing.Size(159, 20);
            this.nudEKNetto.TabIndex = 6;
            // 
            // nudLagerbestand
            // 
            this.nudLagerbestand.DecimalPlaces = 4;
            this.nudLagerbestand.Location = new System.Drawing.Point(109, 92);
            this.nudLagerbestand.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudLagerbestand.Name = "nudLagerbestand";
            this.nudLagerbestand.Size = new System.Drawing.Size(159, 20);
            this.nudLagerbestand.TabIndex = 3;
            // 
            // nudLieferzeit
            // 
            this.nudLieferzeit.Location = new System.Drawing.Point(109, 69);
            this.nudLieferzeit.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudLieferzeit.Name = "nudLieferzeit";
            this.nudLieferzeit.Size = new System.Drawing.Size(159, 20);
            this.nudLieferzeit.TabIndex = 2;
            // 
            // nudAbnahmeIntervall
            // 
            this.nudAbnahmeIntervall.Location = new System.Drawing.Point(109, 46);
            this.nudAbnahmeIntervall.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudAbnahmeIntervall.Name = "nudAbnahmeIntervall";
            this.nudAbnahmeIntervall.Size = new System.Drawing.Size(159, 20);
            this.nudAbnahmeIntervall.TabIndex = 1;
            // 
            // nudMindestAbnahme
            // 
            this.nudMindestAbnahme.Location = new System.Drawing.Point(109, 23);
            this.nudMindestAbnahme.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudMindestAbnahme.Name = "nudMindestAbnahme";
            this.nudMindestAbnahme.Size = new System.Drawing.Size(159, 20);
            this.nudMindestAbnahme.TabIndex = 0;
            // 
            // cbDropShipping
            // 
            this.cbDropShipping.AutoSize = true;
            this.cbDropShipping.Location = new System.Drawing.Point(9, 187);
            this.cbDropShipping.Name = "cbDropShipping";
            this.cbDropShipping.Size = new System.Drawing.Size(127, 17);
            this.cbDropShipping.TabIndex = 5;
            this.cbDropShipping.Text = "Dropshipping &möglich";
            this.cbDropShipping.UseVisualStyleBackColor = true;
            this.cbDropShipping.CheckedChanged += new System.EventHandler(this.cbDropShipping_CheckedChanged);
            // 
            // tbKommentar
            // 
            this.tbKommentar.Location = new System.Drawing.Point(389, 68);
            this.tbKommentar.Name = "tbKommentar";
            this.tbKommentar.Size = new System.Drawing.Size(230, 20);
            this.tbKommentar.TabIndex = 5;
            // 
            // tbLiefArtNr
            // 
            this.tbLiefArtNr.Location = new System.Drawing.Point(389, 45);
            this.tbLiefArtNr.Name = "tbLiefArtNr";
            this.tbLiefArtNr.Size = new System.Drawing.Size(230, 20);
            this.tbLiefArtNr.TabIndex = 4;
            // 
            // lblEK
            // 
            this.lblEK.AutoSize = true;
            this.lblEK.Location = new System.Drawing.Point(23, 117);
            this.lblEK.Name = "lblEK";
            this.lblEK.Size = new System.Drawing.Size(73, 13);
            this.lblEK.TabIndex = 0;
            this.lblEK.Text = "EKNetto ({0}):";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(324, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Kommentar:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Lieferantenbestand:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(309, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Lieferant ArtNr:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Lieferzeit in Tagen:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Abnahmeintervall:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Mindestabnahme:";
            // 
            // gbStaffelpreise
            // 
            this.gbStaffelpreise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gbStaffelpreise.Controls.Add(this.btnDeleteStaffel);
            this.gbStaffelpreise.Controls.Add(this.lvStaffelPreise);
            this.gbStaffelpreise.Enabled = false;
            this.gbStaffelpreise.Location = new System.Drawing.Point(643, 380);
            this.gbStaffelpreise.Name = "gbStaffelpreise";
            this.gbStaffelpreise.Size = new System.Drawing.Size(329, 216);
            this.gbStaffelpreise.TabIndex = 0;
            this.gbStaffelpreise.TabStop = false;
            this.gbStaffelpreise.Text = "Staffelpreise";
            // 
            // btnDeleteStaffel
            // 
            this.btnDeleteStaffel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteStaffel.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteStaffel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnDeleteStaffel.Location = new System.Drawing.Point(6, 188);
            this.btnDeleteStaffel.Name = "btnDeleteStaffel";
            this.btnDeleteStaffel.Size = new System.Drawing.Size(63, 23);
            this.btnDeleteStaffel.TabIndex = 1;
            this.btnDeleteStaffel.Text = " Lös&chen";
            this.btnDeleteStaffel.UseVisualStyleBackColor = true;
            this.btnDeleteStaffel.Click += new System.EventHandler(this.btnDeleteStaffel_Click);
            // 
            // lvStaffelPreise
            // 
            this.lvStaffelPreise.AllowColumnReorder = true;
            this.lvStaffelPreise.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvStaffelPreise.AutoEvents = true;
            this.lvStaffelPreise.AutoResizeLastColumn = false;
            this.lvStaffelPreise.DataCountSummary = string.Empty;
            this.lvStaffelPreise.DontMoveEditControl = false;
            this.lvStaffelPreise.DontUseNotEditableRows = false;
            this.lvStaffelPreise.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvStaffelPreise.FilterVerunden = true;
            this.lvStaffelPreise.FullRowSelect = true;
            this.lvStaffelPreise.GridLines = true;
            this.lvStaffelPreise.HeaderImageWidth = 16;
            this.lvStaffelPreise.HelpButton = null;
            this.lvStaffelPreise.HelpURL = "http://wiki.example/";
            this.lvStaffelPreise.HelpURLMulti = null;
            this.lvStaffelPreise.HideSelection = false;
            this.lvStaffelPreise.InitalCheckedStatus = true;
            this.lvStaffelPreise.ItemHeight = 16;
            this.lvStaffelPreise.CYLATROCheckBoxes = false;
            this.lvStaffelPreise.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvStaffelPreise.cylatroObjectType = null;
            this.lvStaffelPreise.ListViewID = 0;
            this.lvStaffelPreise.Location = new System.Drawing.Point(6, 19);
            this.lvStaffelPreise.MultiSelect = false;
            this.lvStaffelPreise.Name = "lvStaffelPreise";
            this.lvStaffelPreise.RefreshAllowed = true;
            this.lvStaffelPreise.SaveButton = null;
            this.lvStaffelPreise.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lvStaffelPreise.ShowEditToolTip = false;
            this.lvStaffelPreise.ShowEditToolTipDuration = 2000;
            this.lvStaffelPreise.Size = new System.Drawing.Size(317, 163);
            this.lvStaffelPreise.SQLFrame = null;
            this.lvStaffelPreise.SummaryControl = null;
            this.lvStaffelPreise.TabIndex = 0;
            this.lvStaffelPreise.ToggleWhiteAndGray = false;
            this.lvStaffelPreise.UseCompatibleStateImageBehavior = false;
            this.lvStaffelPreise.View = System.Windows.Forms.View.Details;
            this.lvStaffelPreise.VirtualMode = true;
            this.lvStaffelPreise.VisibleRows = 60;
            this.lvStaffelPreise.SubItemEndEditing += new cylatroSubItemEndEditingEventHandler(this.lvStaffelPreise_SubItemEndEditing);
            this.lvStaffelPreise.AfterCylatroSubItemEndEditing += new cylatroSubItemEndEditingEventHandler(this.lvStaffelPreise_AfterCylatroSubItemEndEditing);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.lvLiefArtikel);
            this.groupBox4.Controls.Add(this.btnRemoveLieferant);
            this.groupBox4.Controls.Add(this.btnDropShipStandard);
            this.groupBox4.Controls.Add(this.btnLieferantStandard);
            this.groupBox4.Location = new System.Drawing.Point(12, 115);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(960, 259);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Dieser Artikel kann von folgenden Lieferanten bezogen werden:";
            // 
            // lvLiefArtikel
            // 
            this.lvLiefArtikel.AllowColumnReorder = true;
            this.lvLiefArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvLiefArtikel.AutoEvents = true;
            this.lvLiefArtikel.AutoResizeLastColumn = false;
            this.lvLiefArtikel.DataCountSummary = string.Empty;
            this.lvLiefArtikel.DontMoveEditControl = false;
            this.lvLiefArtikel.DontUseNotEditableRows = false;
            this.lvLiefArtikel.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvLiefArtikel.FilterVerunden = true;
            this.lvLiefArtikel.FullRowSelect = true;
            this.lvLiefArtikel.GridLines = true;
            this.lvLiefArtikel.HeaderImageWidth = 16;
            this.lvLiefArtikel.HelpButton = null;
            this.lvLiefArtikel.HelpURL = "http://wiki.example/";
            this.lvLiefArtikel.HelpURLMulti = null;
            this.lvLiefArtikel.HideSelection = false;
            this.lvLiefArtikel.InitalCheckedStatus = true;
            this.lvLiefArtikel.ItemHeight = 16;
            this.lvLiefArtikel.CYLATROCheckBoxes = false;
            this.lvLiefArtikel.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvLiefArtikel.cylatroObjectType = null;
            this.lvLiefArtikel.ListViewID = 0;
            this.lvLiefArtikel.Location = new System.Drawing.Point(9, 19);
            this.lvLiefArtikel.MultiSelect = false;
            this.lvLiefArtikel.Name = "lvLiefArtikel";
            this.lvLiefArtikel.RefreshAllowed = true;
            this.lvLiefArtikel.SaveButton = null;
            this.lvLiefArtikel.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lvLiefArtikel.ShowEditToolTip = false;
            this.lvLiefArtikel.ShowEditToolTipDuration = 2000;
            this.lvLiefArtikel.Size = new System.Drawing.Size(945, 205);
            this.lvLiefArtikel.SQLFrame = null;
            this.lvLiefArtikel.SummaryControl = null;
            this.lvLiefArtikel.TabIndex = 0;
            this.lvLiefArtikel.ToggleWhiteAndGray = false;
            this.lvLiefArtikel.UseCompatibleStateImageBehavior = false;
            this.lvLiefArtikel.View = System.Windows.Forms.View.Details;
            this.lvLiefArtikel.VirtualMode = true;
            this.lvLiefArtikel.VisibleRows = 60;
            this.lvLiefArtikel.AfterCylatroSubItemEndEditing += new cylatroSubItemEndEditingEventHandler(this.lvLiefArtikel_AfterCylatroSubItemEndEditing);
            this.lvLiefArtikel.SelectedIndexChanged += new System.EventHandler(this.lvLiefArtikel_SelectedIndexChanged);
            // 
            // btnRemoveLieferant
            // 
            this.btnRemoveLieferant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRemoveLieferant.BackColor = System.Drawing.SystemColors.Control;
            this.btnRemoveLieferant.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnRemoveLieferant.Location = new System.Drawing.Point(434, 230);
            this.btnRemoveLieferant.Name = "btnRemoveLieferant";
            this.btnRemoveLieferant.Size = new System.Drawing.Size(127, 23);
            this.btnRemoveLieferant.TabIndex = 3;
            this.btnRemoveLieferant.Text = "&Lieferant entfernen";
            this.btnRemoveLieferant.UseVisualStyleBackColor = true;
            this.btnRemoveLieferant.Click += new System.EventHandler(this.btnRemoveLieferant_Click);
            // 
            // btnDropShipStandard
            // 
            this.btnDropShipStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDropShipStandard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDropShipStandard.Location = new System.Drawing.Point(183, 230);
            this.btnDropShipStandard.Name = "btnDropShipStandard";
            this.btnDropShipStandard.Size = new System.Drawing.Size(245, 23);
            this.btnDropShipStandard.TabIndex = 2;
            this.btnDropShipStandard.Text = "als Standard &Dropshipping Lieferant setzen";
            this.btnDropShipStandard.UseVisualStyleBackColor = true;
            this.btnDropShipStandard.Click += new System.EventHandler(this.btnDropShipStandard_Click);
            // 
            // btnLieferantStandard
            // 
            this.btnLieferantStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLieferantStandard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLieferantStandard.Location = new System.Drawing.Point(9, 230);
            this.btnLieferantStandard.Name = "btnLieferantStandard";
            this.btnLieferantStandard.Size = new System.Drawing.Size(168, 23);
            this.btnLieferantStandard.TabIndex = 1;
            this.btnLieferantStandard.Text = "&als Standardlieferant setzen";
            this.btnLieferantStandard.UseVisualStyleBackColor = true;
            this.btnLieferantStandard.Click += new System.EventHandler(this.btnLieferantStandard_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cylatroBtnLieferantHinzufuegen);
            this.groupBox5.Controls.Add(this.cbLieferant);
            this.groupBox5.Location = new System.Drawing.Point(12, 56);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(428, 53);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Lieferant hinzufügen, der diesen Artikel liefert";
            // 
            // cylatroBtnLieferantHinzufuegen
            // 
            this.cylatroBtnLieferantHinzufuegen.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroBtnLieferantHinzufuegen.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.cylatroBtnLieferantHinzufuegen.Location = new System.Drawing.Point(327, 17);
            this.cylatroBtnLieferantHinzufuegen.Name = "cylatroBtnLieferantHinzufuegen";
            this.cylatroBtnLieferantHinzufuegen.Size = new System.Drawing.Size(90, 23);
            this.cylatroBtnLieferantHinzufuegen.TabIndex = 1;
            this.cylatroBtnLieferantHinzufuegen.Text = "&Zuordnen";
            this.cylatroBtnLieferantHinzufuegen.UseVisualStyleBackColor = true;
            this.cylatroBtnLieferantHinzufuegen.Click += new System.EventHandler(this.cylatroBtnLieferantHinzufuegen_OnClick);
            // 
            // cbLieferant
            // 
            this.cbLieferant.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbLieferant.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbLieferant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLieferant.FormattingEnabled = true;
            this.cbLieferant.Location = new System.Drawing.Point(9, 19);
            this.cbLieferant.Name = "cbLieferant";
            this.cbLieferant.Size = new System.Drawing.Size(312, 21);
            this.cbLieferant.TabIndex = 0;
            this.cbLieferant.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbLieferant_KeyDown);
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 602);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(981, 42);
            this.cylatroDialogFooter1.TabIndex = 0;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.ClickedOK += new System.EventHandler(this.btnSave_Click);
            this.cylatroDialogFooter1.ClickedCancel += new System.EventHandler(this.btnAbort_Click);
            // 
            // LieferantenArtikelZuordnung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(981, 644);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.gbStaffelpreise);
            this.Controls.Add(this.gbLieferantEinstellungen);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(997, 682);
            this.MinimumSize = new System.Drawing.Size(997, 682);
            this.Name = "LieferantenArtikelZuordnung";
            this.Text = "Lieferanten zuordnen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LieferantenArtikelZuordnung_FormClosing);
            this.gbLieferantEinstellungen.ResumeLayout(false);
            this.gbLieferantEinstellungen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEKNetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLagerbestand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLieferzeit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAbnahmeIntervall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMindestAbnahme)).EndInit();
            this.gbStaffelpreise.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
