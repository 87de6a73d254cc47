/*
 * Sets up a dialog for entering a manual order or, when the price-request flag is set, a price
 * request for a single supplier. The private constructor builds the controls and runs InitForm. It
 * then preselects and locks the supplier in its combo box and copies the supplier's address and
 * contact data into the text fields. It also derives the currency label, free-shipping text,
 * default company and delivery date from the supplier. Both constructors finish the same way:
 * localize texts, call refreshTotal, resolve the message window service, reset HasChanged and only
 * then call TrackChanges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using melveFen.Forms.Beschaffung.Resources;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;

namespace melveFen.Forms.Beschaffung
{
    /// <summary>
    /// Bestelleigenschaften festlegen
    /// </summary>
    public partial class LieferantenBestellungManuellEx : talteNor.cylatroForm.cylatroForm, ILocalizable
    {
        private readonly Dictionary<int, double> _initialMengen = [];
        private readonly bool bPreisanfrage;
        private readonly ToolTip oToolTip = new()
        {
            IsBalloon = false,
        };

        /// <summary>
        /// The tax service lookup is deferred until Value is first read, and then creates a tax
        /// determination for the current user once per form instance.
        /// </summary>
        private readonly Lazy<ISteuerermittlung> _steuerermittlung =
            new(() => CYLATRO.Infrastructure.Ioc.ObjectExtensions.DefaultDependencyResolver.GetInstance<ISteuerermittlungService>()
                .CreateSteuerermittlungForCurrentUser());

        private readonly galviVia.Status eStatus;
        protected bool _hasChanged;
        private string[] _excludedControls;
        private bool firstCall = true;

        private bool isEditInstance;
        private cylatroKunde oKundeSelected;
        /// <summary>
        /// Starts as an empty order; the private constructor assigns its Lieferant and reads its
        /// cFremdbelegnummer and dLieferdatum from it.
        /// </summary>
        private cylatroLieferantenbestellung oLieferantenBestellung = new();
        private cylatroWarenlager oWarenLagerSelected;

        #region Properties
        private cylatroLieferantenbestellungposList InitLieferantenbestellungList = new();

        private readonly CYLATRO.Wawi.Contracts.Windows.IMessageWindowService _messageWindowService;
        #endregion

        private ContextMenuStrip cmsAusgabeStarten;
        private TextBox tbLiefOrt;
        private TextBox tbLiefTel;
        private TextBox tbLiefFax;
        private TextBox tbLiefBundesland;
        private TextBox tbLiefEmail;
        private TextBox tbLiefPLZ;
        private TextBox tbLiefAnrede;
        private Panel panel6;
        private TextBox tbLiefFirma;
        private TextBox tbLiefName;
        private TextBox tbLiefMobil;
        private Panel panel7;
        private TextBox tbLiefTitel;
        private Label lblEKGesamt;
        private Label lblArtikelGewicht;
        private Label lblWaehrung;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnDown;
        private Button btnUp;
        private talteNor.cylatroTextBox tbArtNr;
        private Button btnAddArticle;
        private TableLayoutPanel tableLayoutPanel5;
        private TextBox tbLiefBezugsAuftragsNummer;
        private TextBox tbKunde;
        private Button btnKundeNeu;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel10;
        private cylatroListViewExFilterComboBox cbWarenLager;
        private cylatroListViewExFilterComboBox cbKundenAdresse;
        private cylatroListViewExFilterComboBox cbFirma;
        private ContextMenuStrip cmsLvPositionen;
        private TextBox tbLiefFirmaZusatz;
        private ComboBox cmbFormular;
        private ErrorProvider errorProvider1;
        private TableLayoutPanel tableLayoutPanel2;
        private ComboBox cmbLieferland;
        private TableLayoutPanel rootPanel;
        private TableLayoutPanel tableLayoutPanel7;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel9;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvBestellPos;
        private TableLayoutPanel tableLayoutPanel6;
        private TextBox tbEmail;
        private cylatroListViewExFilterComboBox cmbMailAn;
        private TextBox tbMobil;
        private TextBox tbFax;
        private TextBox tbBundesland;
        private TextBox tbTel;
        private TextBox tbOrt;
        private TextBox tbAZusatz;
        private TextBox tbPLZ;
        private cylatroListViewExFilterComboBox cbLieferant;
        private TextBox tbDatum;
        private TextBox tbFirma;
        private TextBox tbLiefKdNr;
        private TextBox tbStrasse;
        private TableLayoutPanel tableLayoutPanel11;
        private TableLayoutPanel tableLayoutPanel12;
        private DateTimePicker dtpLieferdatum;
        private TextBox txtFremdbelegnummer;
        private TextBox tbEigeneBestellnummer;
        private TextBox tbStatus;
        private ComboBox cmbLand;
        private TextBox tbKundenNr;
        private TextBox tbLiefVorname;
        private Label lblVersandfreiAb;
        private TextBox tbLiefStrasse;
        private TextBox tbLiefAdresszusatz;

        #region Constructors
        /// <summary>
        /// Without a supplier no address fields are filled and bPreisanfrage keeps its default of
        /// false, so the dialog stays in plain order mode.
        /// </summary>
        public LieferantenBestellungManuellEx()
        {
            InitializeComponent();
            InitializeLocalizations();

            refreshTotal();

            _messageWindowService = CYLATRO.Infrastructure.Ioc.ObjectExtensions.GetDependencyResolver(this).GetInstance<IMessageWindowService>();

            HasChanged = false;
            TrackChanges();
        }

        /// <param name="lieferant">Der Lieferant wie er in der combobox angewählt wurde</param>
        private LieferantenBestellungManuellEx(cylatroLieferant lieferant, bool bPreisanfrage)
        {
            InitializeComponent();
            // The wait cursor covers the loading steps and is set back to the default once the
            // supplier data and delivery date are in place.
            Cursor = Cursors.WaitCursor;
            this.bPreisanfrage = bPreisanfrage;
            InitForm(lieferant);

            // Items are matched by comparing their string Value with the supplier key as text; if
            // no item matches, the combo box keeps no selection and stays enabled.
            foreach (cylatroComboBoxFilterItem c in cbLieferant.Items)
            {
                if (c.Value == lieferant.kLieferant.ToString())
                {
                    // The handler is detached so that preselecting the supplier does not run
                    // cbLieferant_SelectedIndexChanged, and reattached right after the assignment.
                    cbLieferant.SelectedIndexChanged -= cbLieferant_SelectedIndexChanged;
                    cbLieferant.SelectedItem = c;
                    cbLieferant.Enabled = false;
                    cbLieferant.SelectedIndexChanged += cbLieferant_SelectedIndexChanged;
                    break;
                }
            }

            oLieferantenBestellung.Lieferant = lieferant;
            tbFirma.Text = oLieferantenBestellung.Lieferant.cFirma;
            tbAZusatz.Text = oLieferantenBestellung.Lieferant.cAdresszusatz;
            tbStrasse.Text = oLieferantenBestellung.Lieferant.cStrasse;
            tbPLZ.Text = oLieferantenBestellung.Lieferant.cPLZ;
            tbOrt.Text = oLieferantenBestellung.Lieferant.cOrt;
            cmbLand.SelectedValue = oLieferantenBestellung.Lieferant.cLandISO;
            // The direct extension wins; the central number is used only when the extension is
            // null or empty.
            tbTel.Text = string.IsNullOrEmpty(oLieferantenBestellung.Lieferant.cTelDurchwahl) ? oLieferantenBestellung.Lieferant.cTelZentralle : oLieferantenBestellung.Lieferant.cTelDurchwahl;
            tbFax.Text = oLieferantenBestellung.Lieferant.cFax;
            tbBundesland.Text = oLieferantenBestellung.Lieferant.cBundesland;
            tbEmail.Text = oLieferantenBestellung.Lieferant.cEMail;
            tbLiefKdNr.Text = oLieferantenBestellung.Lieferant.cLiefNr;
            // The resource text gets a " #EUR#" placeholder appended, which is then replaced with
            // the supplier's currency code, so "USD" yields the label text followed by " USD".
            lblWaehrung.Text = (LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Waehrung + " #EUR#").Replace(
                "#EUR#",
                lieferant.cWaehrungISO);
            txtFremdbelegnummer.Text = oLieferantenBestellung.cFremdbelegnummer;
            // A positive threshold is formatted with two decimals, for example 150 becomes
            // "150.00" under the current culture's separators; zero or a negative value shows "-".
            lblVersandfreiAb.Text = string.Format(LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Versandfrei_Ab_Preis,
                                                  lieferant.fVersandfreiAb > 0
                                                      ? $"{lieferant.fVersandfreiAb:N2}"
                                                      : "-");

            // In price-request mode the external document number group is hidden and the status
            // group moves beside the order number group with a 6 pixel gap. The titles switch to
            // price-request texts, and customer selection plus the customer delivery address are
            // locked.
            if (bPreisanfrage)
            {
                gbFremdbelegnummer.Visible = false;
                gbStatus.Location = new Point(gbBestellNummer.Location.X + gbBestellNummer.Width + 6, gbBestellNummer.Location.Y);
                dialogHeader1.HeaderTitle = LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_DialogHeader_Title_Preisanfrage;
                dialogHeader1.HeaderDescription =
                    LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_DialogHeader_Description_Preisanfrage_Erfassen;
                Text = LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Form_Text_Preisanfrage;
                rbKunde.Enabled = false;
                tbKunde.ReadOnly = true;
                btnKundeNeu.Enabled = false;
                LockControls(gbKundeLieferAdresse);
                gbStatus.Text = LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_GroupBox_Status_Der_Preisanfrage;
            }

            // The company whose kFirma equals the supplier's nStandardFirma is selected; when none
            // matches, the first entry in the list is used.
            cbFirma.SelectedItem = cbFirma.Items.Cast<cylatroComboBoxFilterItem>().FirstOrDefault(a => ((cylatroFirma)a.ValueObject).kFirma == oLieferantenBestellung.Lieferant.nStandardFirma) ?? cbFirma.Items[0];

            InitializeMailAnComboBox();

            // A delivery date already on the order is kept. Otherwise it becomes now plus the
            // supplier's nLieferzeit days, or 14 days when that lead time is zero or negative;
            // with nLieferzeit 5 an order opened today is due in five days. The chained assignment
            // writes the same value to the order and the picker.
            if (oLieferantenBestellung.dLieferdatum != DateTime.MinValue)
            {
                dtpLieferdatum.Value = oLieferantenBestellung.dLieferdatum;
            }
            else
            {
                dtpLieferdatum.Value = oLieferantenBestellung.dLieferdatum =
                    DateTime.Now.AddDays(oLieferantenBestellung.Lieferant.nLieferzeit > 0
                                        ? oLieferantenBestellung.Lieferant.nLieferzeit
                                        : 14);
            }

            Cursor = Cursors.Default;
            InitializeLocalizations();

            refreshTotal();

            _messageWindowService = CYLATRO.Infrastructure.Ioc.ObjectExtensions.GetDependencyResolver(this).GetInstance<IMessageWindowService>();

            // HasChanged is cleared only after every field has been filled, and TrackChanges comes
            // last, so the values set during setup start out as unchanged.
            HasChanged = false;
            TrackChanges();
        }

        #endregion
    }
}
