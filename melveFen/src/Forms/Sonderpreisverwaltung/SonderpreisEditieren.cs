/*
 * Edits one article special price: its header record (active, start and end date, count) and a
 * grid of net and gross prices, one row per shop and customer group. The constructor loads the
 * stored price rows, all customer groups and all shops (plus a shop with key 0 put first), then
 * builds the grid from every shop and group pair, reusing stored rows and adding unchecked
 * placeholders for the rest. The header controls write straight into ArtikelSonderpreis through
 * change handlers that Init attaches only after it has set their start values. Grid edits keep net
 * and gross in step, and OK runs SaveAll, which writes the header only when cbAktiv is checked and
 * saves or deletes each row by its checked state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using eus4fsUra60Dryv9b2;
using talteNor.cylatroListViewEx;
using privaNix;
using talteNorWPF;
using melveFen.Forms.Preiskalkulation;
using prireTec.classes.solsaTec;
using lormeDor;
using JetBrains.Annotations;
using mellaRel;

namespace melveFen.Forms.Sonderpreisverwaltung
{
    public partial class SonderpreisEditieren : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// The record passed to the constructor; the change handlers change its fields in memory,
        /// and SaveAll writes it back only when cbAktiv is checked.
        /// </summary>
        public jallaZasonderpreis ArtikelSonderpreis { get; private set; }

        /// <summary>
        /// Rows stored for this special price; only findSonderpreisInListe reads them, to decide
        /// which grid rows already exist.
        /// </summary>
        public cylatroSonderpreiseList Sonderpreise { get; private set; }

        /// <summary>
        /// Holds every shop and customer group pair built by fillList and becomes the grid's data
        /// object list.
        /// </summary>
        public cylatroSonderpreiseList SonderpreiseAktiv { get; private set; }

        public cylatroKundengruppeList Kundengruppen { get; private set; }

        public drameTorList Shops { get; private set; }

        public jallaZa Artikel { get; private set; }

        /// <summary>
        /// The order of calls matters: initObjects must come first because initHeader needs
        /// Artikel, initCylatroListView needs Shops and Kundengruppen for its value mappings, and
        /// fillList needs both the lists and the configured grid.
        /// </summary>
        public SonderpreisEditieren(jallaZasonderpreis ArtikelSonderpreis)
        {
            InitializeComponent();

            this.ArtikelSonderpreis = ArtikelSonderpreis;
            // Objekte befüllen
            initObjects();

            // Header
            initHeader();

            this.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(889824);

            // initialisieren der Oberflächen-Controls
            Init();
            initCylatroListView();
            fillList();
        }

        /// <summary>
        /// Alle Bestandsdaten des Objektes aus der Datenbank holen 
        /// (keine Aktion/Suche nach verknüpften Datensätzen etc. durchführen)
        /// </summary>
        private void initObjects()
        {
            Sonderpreise = new cylatroSonderpreiseList();
            // Loads only the rows whose kArtikelSonderpreis matches the edited record.
            Sonderpreise.FillByArtikelSonderpreis(ArtikelSonderpreis.kArtikelSonderpreis);
            Kundengruppen = new cylatroKundengruppeList();
            Kundengruppen.getAllObjects();
            Shops = new drameTorList();
            Shops.getAllObjects();

            // Default-Shop hinzufügen
            drameTor oShop = new drameTor();
            // The key 0 shop is inserted at index 0, so fillList also builds rows for key 0 and
            // the shop column can map key 0 to a name.
            oShop.kShop = 0;
            oShop.cName = eSTtrkpk2xnMmkLUTv.eHJNYN113(889872);
            Shops.Insert(0, oShop);

            // Artikel may be null; initHeader checks for that.
            Artikel = ArtikelSonderpreis.Artikel;
        }

        /// <summary>
        /// Header-Eigenschaften setzen
        /// </summary>
        private void initHeader()
        {
            // Without an article the header keeps the texts set by the designer.
            if (Artikel != null) {
                cylatroDialogHeader1.Text = string.Format(eSTtrkpk2xnMmkLUTv.eHJNYN113(889884), Artikel.cArtNr);
                cylatroDialogHeader1.Description = string.Format(eSTtrkpk2xnMmkLUTv.eHJNYN113(889978), Artikel.cArtNr);
            }
        }

        //  Spalten der Listview definieren
        private void initCylatroListView()
        {
            cylatroListViewEx1.ListViewID = 238; // gibt es in der cylatroListViewColor-Tabelle.
            // The object type and the row check boxes set here override the designer values; the
            // checked-changed handler and SaveAll depend on the check boxes.
            cylatroListViewEx1.cylatroObjectType = typeof(cylatroSonderpreise);
            cylatroListViewEx1.CYLATROCheckBoxes = true;

            List<cylatroListViewExHeader> lHeaders = new List<cylatroListViewExHeader>();
            // The header IDs 1 to 4 are what cylatroListViewEx1_AfterCylatroSubItemEndEditing
            // switches on, so renumbering them breaks the net and gross sync. Column 1 maps each
            // shop key, as a string, to the shop name.
            cylatroListViewExHeader oHeader = new cylatroListViewExHeader(1, 0, eSTtrkpk2xnMmkLUTv.eHJNYN113(890110), eSTtrkpk2xnMmkLUTv.eHJNYN113(890122));

            foreach (drameTor oShop in Shops) {
                oHeader.ValueMappings.pushValue(oShop.kShop.ToString(), oShop.cName);
            }

            lHeaders.Add(oHeader);

            oHeader = new cylatroListViewExHeader(2, 0, eSTtrkpk2xnMmkLUTv.eHJNYN113(890164), eSTtrkpk2xnMmkLUTv.eHJNYN113(890192));

            foreach (cylatroKundengruppe oKndGrp in Kundengruppen) {
                oHeader.ValueMappings.pushValue(oKndGrp.kKundenGruppe.ToString(), oKndGrp.cName);
            }

            lHeaders.Add(oHeader);

            // leider kann man nach einer initialisierung der Header versteckte EditModes nicht mehr nachträglich überschreiben...
            oHeader = new cylatroListViewExHeader(3, 0, eSTtrkpk2xnMmkLUTv.eHJNYN113(890250), eSTtrkpk2xnMmkLUTv.eHJNYN113(890274));
            // Column 3 (net) and column 4 (gross) are the only ones given a text edit mode, and
            // both are rounded to 4 decimal places.
            oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Text;
            oHeader.RoundHeader = true;
            oHeader.RoundAnzahlStellen = 4;
            lHeaders.Add(oHeader);

            oHeader = new cylatroListViewExHeader(4, 0, eSTtrkpk2xnMmkLUTv.eHJNYN113(890328), eSTtrkpk2xnMmkLUTv.eHJNYN113(890354));
            oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Text;
            oHeader.RoundHeader = true;
            oHeader.RoundAnzahlStellen = 4;

            lHeaders.Add(oHeader);

            cylatroListViewEx1.setListViewHeader(lHeaders);
            // Farbschema setzen
            List<cylatroListViewExColor> lColor = new List<cylatroListViewExColor>();

            // One color rule for this list's ID, with a red sub color tied to a fixed condition.
            var oColor = new cylatroListViewExColor(1, 0, cylatroListViewEx1.ListViewID, eSTtrkpk2xnMmkLUTv.eHJNYN113(890410), "", eSTtrkpk2xnMmkLUTv.eHJNYN113(890424));
            oColor.lSubColors.Add(new cylatroListViewExSubColorObject(1, System.Drawing.Color.Red, eSTtrkpk2xnMmkLUTv.eHJNYN113(890480), eSTtrkpk2xnMmkLUTv.eHJNYN113(890486)));

            lColor.Add(oColor);

            cylatroListViewEx1.setListViewColors(lColor);
        }

        /// <summary>
        /// Liste befüllen mit den Daten aus den Datenbankbereich
        /// </summary>
        private void fillList()
        {
            // Builds the full cross product; for example, 3 shops (including key 0) and 2 customer
            // groups give 6 rows whatever the number of stored rows.
            SonderpreiseAktiv = new cylatroSonderpreiseList();

            foreach (var oShop in Shops) {
                foreach (var oKndGrp in Kundengruppen) {
                    // A pair with no stored row gets a placeholder with net 0 that is unchecked,
                    // so SaveAll will not write it unless the user enters a price and checks it.
                    cylatroSonderpreise oSonderpreis = findSonderpreisInListe(oShop.kShop, oKndGrp.kKundenGruppe);
                    if (oSonderpreis == null) {
                        oSonderpreis = new cylatroSonderpreise();
                        oSonderpreis.kShop = oShop.kShop;
                        oSonderpreis.kKundenGruppe = oKndGrp.kKundenGruppe;
                        oSonderpreis.kArtikelSonderpreis = ArtikelSonderpreis.kArtikelSonderpreis;
                        oSonderpreis.fNettoPreis = 0;
                        
                        oSonderpreis.addOrSetMember(eSTtrkpk2xnMmkLUTv.eHJNYN113(890554), eSTtrkpk2xnMmkLUTv.eHJNYN113(890582), SqlDbType.Float);
                        oSonderpreis.Checked = false;
                    }
                    else {
                        // mit der eigenen Rechenmethode
                        double dBrutto = PreiskalkulationHilfsberechnungen.NettoZuBrutto(oSonderpreis.fNettoPreis, null);
                        // Stored rows get their gross member computed from the stored net and
                        // start checked.
                        oSonderpreis.addOrSetMember(eSTtrkpk2xnMmkLUTv.eHJNYN113(890588), dBrutto.ToString(), SqlDbType.Float);
                        oSonderpreis.Checked = true;
                    }

                    SonderpreiseAktiv.Add(oSonderpreis);
                }
            }

            // The list is handed to the grid, and SaveAll later reads it back through
            // DataObjectList.
            cylatroListViewEx1.setDataObjectList(SonderpreiseAktiv, false);
        }

        /// <summary>
        /// Sucht einen Sonderpreissatz in den Sonderpreisen raus
        /// </summary>
        /// <param name="kShop">kShop. Bei 0 wird der Default-Shop gesucht</param>
        /// <param name="kKundenGruppe"></param>
        /// <returns></returns>
        private cylatroSonderpreise findSonderpreisInListe(int kShop, int kKundenGruppe)
        {
            // Linear search; if two stored rows share the pair, the first one wins, and null tells
            // fillList to create a placeholder.
            foreach (cylatroSonderpreise oSonderpreis in Sonderpreise) {
                if (oSonderpreis.kShop == kShop && oSonderpreis.kKundenGruppe == kKundenGruppe) {
                    return oSonderpreis;
                }
            }

            return null;
        }

        /// <summary>
        /// Alle Daten auf der aktiven Seite in den Datenbankbereich speichern.
        /// </summary>
        private void SaveAll()
        {
            // When cbAktiv is unchecked the header record is not written, even if the handlers
            // changed its fields in memory.
            if (cbAktiv.Checked) {
                ArtikelSonderpreis.updateInDB();
            }

            // Checked rows are saved only with a net price above 0, and a checked row at 0 is
            // skipped without a message. An unchecked row that exists in the database is deleted,
            // so unchecking a stored row removes it on OK.
            foreach (cylatroSonderpreise oSonderpreis in cylatroListViewEx1.DataObjectList) {
                if (oSonderpreis.Checked) {
                    if (oSonderpreis.fNettoPreis > 0) {
                        oSonderpreis.saveInDB();
                    }
                }
                else {
                    if (oSonderpreis.ExistsInDB()) {
                        oSonderpreis.deleteInDB();
                    }
                }
            }
        }

        
        #region Eventhandling

        /// <summary>
        /// Eventhandling für Nah-Editierte PreisListViews
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cylatroListViewEx1_AfterCylatroSubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            // The cast holds because initCylatroListView sets the grid's object type to
            // cylatroSonderpreise.
            cylatroSonderpreise oSonder = (cylatroSonderpreise)e.Object;
            
            double dNetto = 0;

            // For example, editing the net column (3) recomputes the gross member from
            // fNettoPreis, and editing the gross column (4) converts gross back and stores it in
            // fNettoPreis; edits in other columns change nothing before the refresh.
            switch (e.Header.HeaderID) {
                case 3:
                    double dBrutto = PreiskalkulationHilfsberechnungen.NettoZuBrutto(oSonder.fNettoPreis, null);
                    oSonder.set(eSTtrkpk2xnMmkLUTv.eHJNYN113(890784), dBrutto);
                    break;
                case 4:
                    dNetto = PreiskalkulationHilfsberechnungen.BruttoZuNetto(oSonder.getDouble(eSTtrkpk2xnMmkLUTv.eHJNYN113(890812), false), null);
                    oSonder.fNettoPreis = dNetto;
                    break;
                default:
                    break;
            }

            cylatroListViewEx1.refreshData(false);
        }

        /// <summary>
        /// Save (OK) - Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btOkOnClick(object sender, EventArgs e)
        {
            // DialogResult is set to OK only after SaveAll returns.
            SaveAll();

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Cancel-Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCancelOnClick(object sender, EventArgs e)
        {
            // Cancel returns Abort and writes nothing, but ArtikelSonderpreis is the caller's
            // object and may already hold values changed by the handlers.
            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.Close();
        }

        private void cylatroListViewEx1_cylatroCheckedChangedEvent(cylatroItemCheckedEventArgs e)
        {
            // A row cannot stay checked while its net price is 0 or less: the check is undone, a
            // message is shown and the grid is redrawn. Unchecking is always allowed.
            if (e.Checked) {
                cylatroSonderpreise oSonder = (cylatroSonderpreise)e.Object;
                if (oSonder.fNettoPreis <= 0) {
                    oSonder.Checked = false;
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBoxIcon icon = MessageBoxIcon.Error;
                    cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(890840), buttons, icon, MessageBoxDefaultButton.Button1);
                    cylatroListViewEx1.refreshData(false);
                }
            }
        }

        #endregion

        /// <summary>
        /// sonstige Einstellungen setzen
        /// </summary>
        private void Init()
        {
            // Called directly, before any handlers are attached, to apply the enabled state for
            // cbAktiv's current value. With the designer's unchecked state it disables the start
            // date, both option boxes, the end date and the count.
            cbAktiv_CheckedChanged(null, null);
            dtStart.Value = ArtikelSonderpreis.dStart;
            // An end date of DateTime.MinValue is replaced by now, because a DateTimePicker
            // rejects values below its MinDate.
            dtEnde.Value = ArtikelSonderpreis.dEnde == DateTime.MinValue ? DateTime.Now : ArtikelSonderpreis.dEnde;
            // Assigning a value outside Minimum..Maximum to a NumericUpDown throws, so an
            // out-of-range count falls back to 0; with the default range 0 to 100, a count of 250
            // shows as 0.
            if ((decimal)ArtikelSonderpreis.nAnzahl >= numAnzahl.Minimum &&
                (decimal)ArtikelSonderpreis.nAnzahl <= numAnzahl.Maximum) {
                numAnzahl.Value = (decimal)ArtikelSonderpreis.nAnzahl;
            }
            else {
                numAnzahl.Value = 0;
            }

            // Any positive flag value counts as set; the handlers later write only 1 or 0.
            cbZeitraum.Checked = (ArtikelSonderpreis.nIstDatum > 0);
            cbAnzahl.Checked = (ArtikelSonderpreis.nIstAnzahl > 0);

            if (cbZeitraum.Checked) {
                cbZeitraum.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(890616);
            }
            else {
                cbZeitraum.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(890648);
                dtEnde.Enabled = false;
            }

            if (cbAnzahl.Checked) {
                cbAnzahl.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(890684);
            }
            else {
                cbAnzahl.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(890732);
            }

            //  erst nachdem alle Einstellungen gemacht wurden, werden die ValueChanged-Events aktiv...
            this.dtStart.ValueChanged += new System.EventHandler(this.dtStart_ValueChanged);
            // The handlers are attached only here, so the assignments above do not write back into
            // ArtikelSonderpreis or force nIstDatum and nIstAnzahl to 1.
            this.dtEnde.ValueChanged += new System.EventHandler(this.dtEnde_ValueChanged);
            this.numAnzahl.ValueChanged += new System.EventHandler(this.numAnzahl_ValueChanged);
            this.cbZeitraum.CheckedChanged += new System.EventHandler(this.cbZeitraum_CheckedChanged);
            this.cbAnzahl.CheckedChanged += new System.EventHandler(this.cbAnzahl_CheckedChanged);
            this.cbAktiv.CheckedChanged += new System.EventHandler(this.cbAktiv_CheckedChanged);
        }

        #region Eventhandling für die Oberfläche

        private void cbAktiv_CheckedChanged(object sender, EventArgs e)
        {
            // Start date and both option boxes follow cbAktiv at once, before the confirmation
            // prompt.
            dtStart.Enabled = cbZeitraum.Enabled = cbAnzahl.Enabled = cbAktiv.Checked;

            if (cbAktiv.Checked) {
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                MessageBoxIcon icon = MessageBoxIcon.Information;

                // Answering No unchecks cbAktiv, which runs this handler again through
                // CheckedChanged and takes the else branch, disabling everything again.
                var drgResult = cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(890974), buttons, icon, MessageBoxDefaultButton.Button1);

                if (drgResult == DialogResult.No) {
                    cbAktiv.Checked = false;
                    return;
                }

                // End date and count become editable only when their own option boxes are also
                // checked.
                dtEnde.Enabled = cbZeitraum.Checked;
                numAnzahl.Enabled = cbAnzahl.Checked;
            }
            else {
                dtEnde.Enabled = false;
                numAnzahl.Enabled = false;
            }
        }

        private void cbZeitraum_CheckedChanged(object sender, EventArgs e)
        {
            dtEnde.Enabled = cbZeitraum.Checked;
            // Stores the time-range flag as 1 or 0 to match the box.
            ArtikelSonderpreis.nIstDatum = cbZeitraum.Checked ? 1 : 0;
            if (cbZeitraum.Checked) {
                cbZeitraum.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(891286);
            }
            else {
                cbZeitraum.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(891318);
            }
        }

        private void cbAnzahl_CheckedChanged(object sender, EventArgs e)
        {
            numAnzahl.Enabled = cbAnzahl.Checked;
            // Stores the count flag as 1 or 0 to match the box.
            ArtikelSonderpreis.nIstAnzahl = cbAnzahl.Checked ? 1 : 0;
            if (cbAnzahl.Checked) {
                cbAnzahl.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(891354);
            }
            else {
                cbAnzahl.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(891402);
            }

        }

        private void dtStart_ValueChanged(object sender, EventArgs e)
        {
            // The start date goes straight into the record; nothing here checks it against the end
            // date.
            ArtikelSonderpreis.dStart = dtStart.Value;
        }

        private void dtEnde_ValueChanged(object sender, EventArgs e)
        {
            ArtikelSonderpreis.dEnde = dtEnde.Value;
            // Changing the end date also marks the time range as used.
            ArtikelSonderpreis.nIstDatum = 1;

        }

        private void numAnzahl_ValueChanged(object sender, EventArgs e)
        {
            // The cast to int drops any fraction; with the default DecimalPlaces of 0 the value is
            // already whole.
            ArtikelSonderpreis.nAnzahl = (int)numAnzahl.Value;
            ArtikelSonderpreis.nIstAnzahl = 1;
        }
        #endregion
    }
}
