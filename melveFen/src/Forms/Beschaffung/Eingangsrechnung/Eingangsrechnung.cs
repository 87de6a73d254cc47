/*
 * Builds the incoming-invoice form and fills it with its starting state. The parameterless
 * constructor sets default values on the invoice object, enables controls according to user
 * rights, and defines the columns of the positions list and the details list. It also colours
 * accumulated positions and starts change tracking. The second constructor runs the first one,
 * then loads positions from a set of supplier orders. It fills the address from the first order,
 * initialises the contact list, sets the payment date, computes the totals and marks the form as
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using prireTec.classes.solsaTec;
using melveFen.Classes.Rechteverwaltung;
using prireTec;
using talteNor.cylatroListViewEx;
using talteNor;
using privaNix;
using cylatroLabel = privaNix.cylatroLabel;
using Firma = prireTec.classes.solsaTec.cylatroFirma;
using melveFen.Forms.Beschaffung.Eingangsrechnung.Resources;
using melveFen.Helper;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Forms.Beschaffung.Eingangsrechnung
{
    public partial class Eingangsrechnung : talteNor.cylatroForm.cylatroForm, ILocalizable
    {
        #region Variablen
        /// <summary>
        /// Colour definitions for the positions list; the constructor rebuilds the list and passes
        /// it to lvPositionen.setListViewColors.
        /// </summary>
        private readonly List<cylatroListViewExColor> lColors = new List<cylatroListViewExColor>();
        /// <summary>
        /// Positions taken out of the invoice are kept here apart from lPositionen, so they can
        /// still be handled as deletions.
        /// </summary>
        private readonly cylatroEingangsrechnungposList lPositionenDelete = new cylatroEingangsrechnungposList();
        /// <summary>
        /// The invoice being edited; the constructors write its distribution type, status, foreign
        /// factor and positions directly.
        /// </summary>
        private readonly cylatroEingangsrechnung oEingangsrechnung = new cylatroEingangsrechnung();
        private readonly bool bGebucht;
        /// <summary>
        /// Working list of positions shown in lvPositionen; it is not readonly, so it can be
        /// replaced as a whole.
        /// </summary>
        private cylatroEingangsrechnungposList lPositionen = new cylatroEingangsrechnungposList();
        private bool bPositionVerschoben;
        protected bool _hasChanged;
        /// <summary>
        /// Resolved through the dependency resolver as the last step but three of the parameterless
        /// constructor.
        /// </summary>
        private readonly IMessageWindowService _messageWindowService;
        #endregion Variablen

        #region ReadOnly
        /// <summary>
        /// Starts as false, so the form opens editable.
        /// </summary>
        private bool _readOnly = false;
        #endregion

        #region Steuerelemente
        /// <summary>
        /// Designer-created container and controls, laid out by InitializeComponent.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private cylatroDialogFooter dfDialogFooter;
        private Panel panel2;
        private cylatroGroupBox cylatroGroupBox1;
        private cylatroLabel lblLieferant;
        private cylatroLabel lblStrasse;
        private cylatroLabel lblPLZ;
        private cylatroLabel lblTelefon;
        private TextBox tbStrasse;
        private TextBox tbLieferant;
        private TextBox tbTelefon;
        private TextBox tbPLZ;
        private TextBox tbMail;
        private TextBox tbMobil;
        private TextBox tbBundesland;
        private TextBox tbAdresszusatz;
        private TextBox tbKundennummer;
        private cylatroLabel lblMail;
        private cylatroLabel lblMobil;
        private cylatroLabel lblBundesland;
        private cylatroLabel lblAdresszusatz;
        private cylatroLabel lblKundennummer;
        private TextBox tbOrt;
        private cylatroLabel lblOrt;
        private cylatroGroupBox cylatroGroupBox2;
        private TextBox tbFax;
        private cylatroLabel lblFax;
        private cylatroListViewExFilterComboBox cmbAnsprechpartner;
        private cylatroLabel lblDatum;
        private cylatroLabel lblEigeneRechnungsnummer;
        private cylatroLabel lblFremdbelegnummer;
        private TextBox tbEigeneRechnungsnummer;
        private TextBox tbFremdbelegnummer;
        private cylatroLabel lblHinweise;
        private MultilineTextBox tbHinweise;
        private cylatroLabel lblAnsprechpartner;
        private cylatroListViewEx lvPositionen;
        private Button btnDelete;
        private Button btnDown;
        private Button btnUp;
        private Button btnFreiposition;
        private cylatroTextBox tbArtikel;
        private Button btnArtikelSuchen;
        private cylatroTextBox tbBestellnummer;
        private cylatroLabel lblBrutto;
        private cylatroLabel lblNetto;
        private Button btnKostenVerteilen;
        private cylatroListViewExFilterComboBox cmbVerteilung;
        private cylatroLabel lblVerteilung;
        private cylatroGroupBox cylatroGroupBox3;
        private TextBox txtStatus;
        private cylatroLabel lblStatus;
        private cylatroGroupBox cylatroGroupBox4;
        private cylatroGroupBox cylatroGroupBox5;
        private Panel panel5;
        private Panel panel4;
        private Panel panel3;
        private TableLayoutPanel tableLayoutPanel2;
        private cylatroListViewEx lvPositionsDetails;
        private Panel panel10;
        private Panel panel9;
        private Panel panel8;
        private CheckBox cbFreigabe;
        private Button btnBestellungSuchen;
        private cylatroGroupBox cylatroGroupBox6;
        private TableLayoutPanel tableLayoutPanel3;
        private TextBox tbBruttoWert;
        private TextBox tbNettoWert;
        private Button btnLieferantSuchen;
        private CheckBox cbKumulieren;
        private Button btnKumulierenHelp;
        private CheckBox cbBuchen;
        private ListBox lbBestellungen;
        private Button btnZeigePositionen;
        private Button btnPositionenEntfernen;
        private cylatroListViewExFilterComboBox cmbLand;
        private cylatroLabel lblLand;
        private ToolTip toolTip1;
        private cylatroLabel lblZahlbarBis;
        private DateTimePicker dtpZahlungsziel;
        private cylatroCheckBox cbAutomatischVerteilen;
        private TextBox tbZusatzkosten;
        private cylatroLabel lblZusatzkosten;
        private cylatroRadioButton rbSkontoProzent;
        private cylatroRadioButton rbSkontoBetrag;
        private TextBox tbFaktor;
        private cylatroCheckBox cbLieferantenwaehrung;
        private Button btnFaktor;
        private ContextMenuStrip cmsPositionen;
        private ToolStripMenuItem tsmiOpenArtikel;
        private SplitButton btnSkonto;
        private ContextMenuStrip cmsSkonto;
        private ToolStripMenuItem tsmiNetto;
        private ToolStripMenuItem tsmiBrutto;
        private DateTimePicker dtpBelegdatum;
        private CheckBox cbNurGeliefertePositionenÜbernehmen;
        private melveFen.WPF.DialogHeader.DialogHeader EingangsrechnungHeader;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel7;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel9;
        #endregion Steuerelemente

        #region Konstruktoren

        /// <summary>
        /// Creates the controls first, because every later step writes to them; the supplier-order
        /// constructor chains to this one.
        /// </summary>
        public Eingangsrechnung()
        {
            InitializeComponent();
            InitializeFooterButtons();

            // The context-menu entry for opening an article is enabled only if the user holds the
            // matching right.
            tsmiOpenArtikel.Enabled = Rechte.Instance.CheckRecht(BenutzerRecht.BestellungArtikelZurBearbeitungOeffnen);

            // The handler is detached so that filling the items and choosing the default below
            // does not run it; removing a handler that is not attached does nothing.
            cmbVerteilung.SelectedIndexChanged -= cmbVerteilung_SelectedIndexChanged;
            cbNurGeliefertePositionenÜbernehmen.Checked = true;
            EingangsrechnungHeader.HotlinkUrl = @"http://guide.example/index.php?title=Kategorie:Wawi:Bestellverwaltung:Einleitung#Ordner:_Eingangsrechnungen";
            // Adds one combo entry for each value in dctVerteilung, in the dictionary's
            // enumeration order.
            foreach (KeyValuePair<int, cylatroEingangsrechnungposList.Verteilung> oValue in cylatroEingangsrechnungposList.dctVerteilung)
            {
                cmbVerteilung.Items.Add(oValue.Value);
            }

            cmbVerteilung.SelectedItem = cylatroEingangsrechnungposList.Verteilung.OhneVerteilung;
            // Reattached only after the default is selected, so later user choices reach the
            // handler.
            cmbVerteilung.SelectedIndexChanged += cmbVerteilung_SelectedIndexChanged;
            // Because the handler was detached, the invoice is set to the same no-distribution
            // value as the combo by hand, so both agree.
            oEingangsrechnung.nVerteilungsArt = (int)cylatroEingangsrechnungposList.Verteilung.OhneVerteilung;
            // A new invoice starts as not posted.
            oEingangsrechnung.nStatus = (int)cylatroEingangsrechnungList.Status.nichtGebucht;

            // Fills the country list; setLand below can only select a country once the list holds
            // entries.
            cmbLand.Init(ComboBoxDataSet.ComboBoxSelect.Land, false, null, "21", null);
            // Removing positions stays disabled at the start.
            btnPositionenEntfernen.Enabled = false;

            // Preselects the country of the logged-in user's company by its ISO code.
            setLand(BenutzerManager.Current.AngemeldeterBenutzer.Firma.Land.cISO);
            // The payment date defaults to today; the supplier-order constructor overwrites it
            // through setZahlungsziel.
            dtpZahlungsziel.Value = DateTime.Today;

            cbFreigabe.Enabled = Rechte.Instance.CheckRecht(BenutzerRecht.BestellungEingangsrechnungFreigeben);
            // The checkbox caption changes with the right, so a user without it sees a different
            // text on a disabled box.
            cbFreigabe.Text = cbFreigabe.Enabled ? EingangsrechnungResource.Eingangsrechnung_Zur_Zahlung_Freigeben : EingangsrechnungResource.Eingangsrechnung_Zur_Zahlung_Freigeben_Keine_Berechtigung;
            // Cash discount starts in percent mode.
            rbSkontoProzent.Checked = true;
            // The invoice's foreign factor starts at 1.0.
            oEingangsrechnung.fFremdFaktor = 1.0;

            #region Vorberettungen für die Positionsliste
            
            // The same ID is passed to the colour definition further down, tying the colouring to
            // this list.
            lvPositionen.ListViewID = 191;
        	

            List<cylatroListViewExHeader> lHeader = new List<cylatroListViewExHeader>();
            cylatroListViewExHeader oHeader;
            // For each header, the two leading numbers count up together column by column,
            // followed by the caption and the SQL expression that supplies the value.
            oHeader = new cylatroListViewExHeader(1, 0, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_ArtikelNr, "tEingangsrechnungPos.cArtNr");
            oHeader.PropertyType = typeof(string);
            lHeader.Add(oHeader);
            oHeader = new cylatroListViewExHeader(2, 1, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_Lieferanten_ArtikelNr, "tEingangsrechnungPos.cLieferantenArtNr");
            oHeader.PropertyType = typeof(string);
            lHeader.Add(oHeader);
            // Article number, supplier article number and name get no edit mode, so they are shown
            // but not typed into.
            oHeader = new cylatroListViewExHeader(3, 2, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_Name, "tEingangsrechnungPos.cName");
            oHeader.PropertyType = typeof(string);
            lHeader.Add(oHeader);
            // Columns with FreitextEingabe can be edited in the list; this applies to the supplier
            // description, VAT, quantity, unit, net and gross price, additional costs, note and
            // foreign amount.
            oHeader = new cylatroListViewExHeader(4, 3, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_Lieferantenbezeichnung, "tEingangsrechnungPos.cLieferantenBezeichnung");
            oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.FreitextEingabe;
            oHeader.PropertyType = typeof(string);
            lHeader.Add(oHeader);
            // Decimal columns are rounded to 4 places, and RoundHeader is set as well.
            oHeader = new cylatroListViewExHeader(5, 4, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_MwSt_In_Prozent, "tEingangsrechnungPos.fMwSt");
            oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.FreitextEingabe;
            oHeader.PropertyType = typeof(decimal);
            oHeader.RoundAnzahlStellen = 4;
            oHeader.RoundHeader = true;
            lHeader.Add(oHeader);
            oHeader = new cylatroListViewExHeader(6, 5, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_Menge, "tEingangsrechnungPos.fMenge");
            oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.FreitextEingabe;
            oHeader.PropertyType = typeof(decimal);
            oHeader.RoundAnzahlStellen = 4;
            oHeader.RoundHeader = true;
            lHeader.Add(oHeader);
            oHeader = new cylatroListViewExHeader(7, 6, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_Einheit, "tEingangsrechnungPos.cEinheit");
            oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.FreitextEingabe;
            oHeader.PropertyType = typeof(string);
            lHeader.Add(oHeader);
            oHeader = new cylatroListViewExHeader(8, 7, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_Netto_EK, "tEingangsrechnungPos.fEKNetto");
            oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.FreitextEingabe;
            oHeader.PropertyType = typeof(decimal);
            oHeader.RoundAnzahlStellen = 4;
            oHeader.RoundHeader = true;
            lHeader.Add(oHeader);
            // Selects an empty literal under an alias, so no table column stands behind this
            // value; the gross, total and cost columns below use the same pattern.
            oHeader = new cylatroListViewExHeader(9, 8, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_Netto_EK_Gesamt, "'' AS fNettoGesamt");
            oHeader.PropertyType = typeof(decimal);
            oHeader.RoundAnzahlStellen = 4;
            oHeader.RoundHeader = true;
            lHeader.Add(oHeader);
            oHeader = new cylatroListViewExHeader(10, 9, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_Brutto_EK, "'' AS fBrutto");
            oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.FreitextEingabe;
            oHeader.PropertyType = typeof(decimal);
            oHeader.RoundAnzahlStellen = 4;
            oHeader.RoundHeader = true;
            lHeader.Add(oHeader);
            oHeader = new cylatroListViewExHeader(11, 10, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_Brutto_EK_Gesamt, "'' AS fBruttoGesamt");
            oHeader.PropertyType = typeof(decimal);
            oHeader.RoundAnzahlStellen = 4;
            oHeader.RoundHeader = true;
            lHeader.Add(oHeader);
            oHeader = new cylatroListViewExHeader(12, 11, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_Zusatzkosten, "'' AS fZusatzkosten");
            oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.FreitextEingabe;
            oHeader.PropertyType = typeof(decimal);
            oHeader.RoundAnzahlStellen = 4;
            oHeader.RoundHeader = true;
            lHeader.Add(oHeader);
            oHeader = new cylatroListViewExHeader(13, 12, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_Hinweis, "tEingangsrechnungPos.cHinweis");
            oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.FreitextEingabe;
            oHeader.PropertyType = typeof(string);

            // The note column is the last one bound to a real column of tEingangsrechnungPos.
            lHeader.Add(oHeader);

            // The foreign-currency amount column is editable and is given a fixed width of 160.
            oHeader = new cylatroListViewExHeader(14, 13, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_Betrag_Waehrung_Lieferant, "'' AS fFremdbetrag")
            {
                EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.FreitextEingabe,
                Size = 160,
                PropertyType = typeof(decimal),
                RoundAnzahlStellen = 4,
                RoundHeader = true
            };
            lHeader.Add(oHeader);

            // The HAN column is defined but hidden by default (StdVisible false).
            oHeader = new cylatroListViewExHeader(15, 14, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_HAN, "'' AS cHAN")
            {
                StdVisible = false,
                PropertyType = typeof(string)
            };
            lHeader.Add(oHeader);

            // Hands all fifteen headers to the list in the order they were added.
            lvPositionen.setListViewHeader(lHeader);
            #endregion

            #region Farben
            //Farbliche Kennzeichnungen
            lColors = new List<cylatroListViewExColor>();
            cylatroListViewExColor lvcColor;
            // Both the SQL CASE and the IIF expression yield 1 when nKumuliert is above zero. For
            // example, nKumuliert = 2 gives 1 and matches the light-blue sub-colour below, while 0
            // gives 0 and matches no sub-colour.
            lvcColor = new cylatroListViewExColor(1, 0, lvPositionen.ListViewID, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_Komuliert,
                "CASE WHEN nKumuliert > 0 THEN 1 ELSE 0 END AS COL6", "IIF(nKumuliert > 0, 1, 0)");
            lvcColor.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightBlue, "1", EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_Position_Komuliert));
            lColors.Add(lvcColor);
            // Registers the single colour rule with the positions list.
            lvPositionen.setListViewColors(lColors);

            #endregion


            // The details list gets its own ID, separate from the positions list.
            lvPositionsDetails.ListViewID = 192;


            // The details list has three columns: quantity, own order number and additional costs,
            // where only quantity and costs are editable.
            lHeader = new List<cylatroListViewExHeader>();
            oHeader = new cylatroListViewExHeader(1, 0, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_Menge, "'' AS fMenge");
            oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.FreitextEingabe;
            oHeader.PropertyType = typeof(decimal);
            oHeader.RoundAnzahlStellen = 4;
            oHeader.RoundHeader = true;
            lHeader.Add(oHeader);

            oHeader = new cylatroListViewExHeader(2, 1, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_BestellNr, "'' AS cEigeneBestellnummer");
            oHeader.PropertyType = typeof(string);
            lHeader.Add(oHeader);

            oHeader = new cylatroListViewExHeader(3, 2, EingangsrechnungResource.Eingangsrechnung_ListViewExHeader_Zusatzkosten, "'' AS fZusatzkosten");
            oHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.FreitextEingabe;
            oHeader.PropertyType = typeof(decimal);
            oHeader.RoundAnzahlStellen = 4;
            oHeader.RoundHeader = true;
            lHeader.Add(oHeader);
            lvPositionsDetails.setListViewHeader(lHeader);

            // Captions are localised after all controls and headers exist.
            InitializeLocalizations();
            _messageWindowService = this.GetDependencyResolver().GetInstance<IMessageWindowService>();
            // HasChanged is cleared after all the defaults above have been set and before
            // TrackChanges is called.
            HasChanged = false;
            TrackChanges();
        }

        /// <summary>
        /// Konstruktor permets to pass one list of supplierOrders and add the informations to the Eingangsrechnung form
        /// </summary>
        /// <param name="lieferantenbestellungen"></param>
        public Eingangsrechnung(IReadOnlyList<cylatroLieferantenbestellung> lieferantenbestellungen, bool nurGelieferteMenge) :this()
        {
            // The supplier is given by the orders passed in, so searching for another supplier is
            // disabled.
            btnLieferantSuchen.Enabled = false;

            // Passes only the keys of the orders plus the flag that limits the positions to
            // delivered quantities. The list must hold at least one order, because its first entry
            // is read to fill the address.
            oEingangsrechnung.Positionen.FillByLieferantenbestellungen(lieferantenbestellungen.Select(item => item.kLieferantenBestellung), nurGelieferteMenge);

            // Refreshes the form after the positions are loaded and before the address is filled.
            refreshAll();
            //all supplier orders in the list came from the same supplier
            //get the definition from the first
            fillAdresseByLieferantenbestellung(lieferantenbestellungen[0]);

            // Runs after the address is filled and passes the invoice's supplier and the invoice
            // itself, so the contacts offered belong to that supplier.
            cmbAnsprechpartner.Init(ComboBoxDataSet.ComboBoxSelect.Ansprechpartner, false, null, "21", null,
                                    false, new object[] { oEingangsrechnung.Lieferant, oEingangsrechnung });
            // The payment date is derived from the same orders and replaces the default of today.
            setZahlungsziel(lieferantenbestellungen);
            // Totals are computed only after positions, address and payment date are in place.
            berechneGesamt();
            // Cleared again so the form opens as unchanged after being filled from the orders.
            HasChanged = false;
        }
        #endregion Konstruktoren
    }
}
