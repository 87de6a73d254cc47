/*
 * Shows one jallaZa article in a grid of text boxes, combo boxes, check boxes and a date picker,
 * and reads the user's edits back. The constructor creates the SimpleObjectBinder, registers one
 * binding per article member, fills the dropdowns and links the Grundpreis check box to its value
 * field. Each binding pairs a DataSource member with an internal property of this control, and
 * those properties read and write the controls directly. Numbers are written with fixed decimals
 * and parsed back with TryParse, so text that does not parse is read as 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using privaNix;
using melveFen.Forms.Binder;
using talteNor.Actions;
using prireTec.classes.solsaTec;
using lormeDor;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein
{
    public partial class ArtikelDatenControl : cylatroUserControl
    {
        /// <summary>
        /// Two decimals for prices and weights, e.g. 12.5 is shown as "12.50"; the decimal
        /// separator comes from the current culture, which the parsing helpers also use.
        /// </summary>
        private const string FormatStringNumbers = "0.00";
        /// <summary>
        /// Four decimals, used only for the Grundpreis field, e.g. 1.5 is shown as "1.5000".
        /// </summary>
        private const string FormatStringNumbersDecimal = "0.0000";

        /// <summary>
        /// Public so callers can attach behaviour; the constructor binds it to the BtNextCode
        /// button.
        /// </summary>
        public cylatroAction<jallaZa> ActionNextEAN = new cylatroAction<jallaZa>();

        /// <summary>
        /// Assigned only in the constructor after the DesignMode check, so it stays null when that
        /// check returns early.
        /// </summary>
        private readonly SimpleObjectBinder<jallaZa> dataBinder;
        /// <summary>
        /// Couples cb_GrundpreisAktiv with tx_VpeWert; created last in the constructor.
        /// </summary>
        private readonly CheckBoxBinder grundpreisAktivBinder;

        /// <summary>
        /// The lambda turns a selected item into the bound value, here its cName; a null item
        /// yields "" so the string binding never receives null.
        /// </summary>
        private readonly ComboBoxBindingHelper<cylatroEinheitsprache, string> einheitBinder =
            new ComboBoxBindingHelper<cylatroEinheitsprache, string>(s => s != null ? s.cName : "");

        private readonly ComboBoxBindingHelper<cylatroErloeskonten, string> erloeskontoBinder =
            new ComboBoxBindingHelper<cylatroErloeskonten, string>(s => s != null ? s.cName : "");

        /// <summary>
        /// Same item type as einheitBinder but a separate helper, so Einheit and GrundpreisEinheit
        /// are selected independently.
        /// </summary>
        private readonly ComboBoxBindingHelper<cylatroEinheitsprache, string> grundpreisEinheitBinder =
            new ComboBoxBindingHelper<cylatroEinheitsprache, string>(s => s != null ? s.cName : "");

        private readonly ComboBoxBindingHelper<cylatroHersteller, string> herstellerBinding =
            new ComboBoxBindingHelper<cylatroHersteller, string>(s => s != null ? s.cName : "");

        /// <summary>
        /// Keyed by the integer kSteuerklasse rather than a name; a null item maps to 0.
        /// </summary>
        private readonly ComboBoxBindingHelper<cylatroSteuerklasse, int> steuerklassenBindingHelper =
            new ComboBoxBindingHelper<cylatroSteuerklasse, int>(s => s != null ? s.kSteuerklasse : 0);

        private readonly ComboBoxBindingHelper<cylatroWarengruppe, int> warengruppenBindingHelper =
            new ComboBoxBindingHelper<cylatroWarengruppe, int>(s => s != null ? s.kWarengruppe : 0);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage",
            "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ArtikelDatenControl()
        {
            // Must run first, because every binding below refers to the designer-created controls.
            InitializeComponent();
            if (DesignMode)
            {
                return;
            }

            // Created before InitDataBinder, which registers all its bindings on this instance;
            // ErrorManager is handed over for use with this control.
            dataBinder = new SimpleObjectBinder<jallaZa>(this, ErrorManager);

            ActionNextEAN.Bind(BtNextCode);

            InitDataBinder();

            grundpreisAktivBinder = new CheckBoxBinder(cb_GrundpreisAktiv);
            grundpreisAktivBinder.Bind(tx_VpeWert);
        }

        #region Methods

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage",
            "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private void InitDataBinder()
        {
            #region Databinding

            // Each call takes the DataSource member, the matching property of this control and the
            // control that property wraps.
            dataBinder.Bind(() => DataSource.cArtNr, () => Artikelnummer, tx_Artikelnummer);
            dataBinder.Bind(() => DataSource.cBarcode, () => EAN, tx_EAN);
            dataBinder.Bind(() => DataSource.cHAN, () => HAN, tx_HAN);
            // The Hersteller combo box is also wired through herstellerBinding below; this binding
            // goes through the Hersteller property, which in turn reads herstellerBinding.Value.
            dataBinder.Bind(() => DataSource.cHersteller, () => Hersteller, cb_Hersteller);
            dataBinder.Bind(() => DataSource.nSort, () => Sortierung, tx_Sortierung);
            dataBinder.Bind(() => DataSource.cName, () => Bezeichnung, tx_Bezeichnung);
            dataBinder.Bind(() => DataSource.fVKBrutto, () => StandardBruttoVK, tx_StandardBruttoVK);
            dataBinder.Bind(() => DataSource.fVKNetto, () => StandardNettoVK, tx_StandardNettoVK);
            dataBinder.Bind(() => DataSource.fArtGewicht, () => Artikelgewicht, tx_Artikelgewicht);
            dataBinder.Bind(() => DataSource.fUVP, () => UVP, tx_UVP);
            dataBinder.Bind(() => DataSource.fGewicht, () => Versandgewicht, tx_Versandgewicht);
            dataBinder.Bind(() => DataSource.fEbayPreis, () => eBayVK, tx_EbayVK);
            dataBinder.Bind(() => DataSource.fAmazonVK, () => AmazonVK, tx_AmazonVK);
            dataBinder.Bind(() => DataSource.fVPEWert, () => Grundpreis, tx_VpeWert);

            // Steuerklasse and Warengruppe are int keys, so the source members carry ids rather
            // than names.
            dataBinder.Bind(() => DataSource.kSteuerklasse, () => Steuerklasse, cb_Steuerklasse);
            dataBinder.Bind(() => DataSource.kWarengruppe, () => Warengruppe, cb_Warengruppe);
            dataBinder.Bind(() => DataSource.dErstelldatum, () => Erstelldatum, dt_Erstelldatum);
            dataBinder.Bind(() => DataSource.IstAktiv, () => IstAktiv, cb_Aktiv);
            dataBinder.Bind(() => DataSource.IstAufPreisliste, () => IstAufPreisliste, cb_AufPreisliste);
            dataBinder.Bind(() => DataSource.IstNeu, () => IstNeuImSortiment, cb_Neu);
            dataBinder.Bind(() => DataSource.IstTopArtikel, () => IstTopArtikel, cb_Top);
            dataBinder.Bind(() => DataSource.IstBestellbar, () => IstBestellbar, cb_Bestellbar);

            dataBinder.Bind(() => DataSource.GrundpreisAktiv, () => GrundpreisAktiv, cb_GrundpreisAktiv);

            dataBinder.Bind(() => DataSource.cEinheit, () => Einheit, cb_Einheit);
            dataBinder.Bind(() => DataSource.cVPEEinheit, () => GrundpreisEinheit, cb_VpeEinheit);
            dataBinder.Bind(() => DataSource.cErloeskonto, () => Erloeskonto, cb_Erloeskonto);
            dataBinder.Bind(() => DataSource.fEKNetto, () => EKNetto, tx_EKNetto);

            // The second argument reads cName of the selected item, so the combo box lists names
            // even where the bound value is an int key, as for Steuerklasse and Warengruppe.
            herstellerBinding.Bind(cb_Hersteller, () => herstellerBinding.SelectedItem.cName);
            steuerklassenBindingHelper.Bind(cb_Steuerklasse, () => steuerklassenBindingHelper.SelectedItem.cName);
            warengruppenBindingHelper.Bind(cb_Warengruppe, () => warengruppenBindingHelper.SelectedItem.cName);
            einheitBinder.Bind(cb_Einheit, () => einheitBinder.SelectedItem.cName);
            grundpreisEinheitBinder.Bind(cb_VpeEinheit, () => grundpreisEinheitBinder.SelectedItem.cName);
            erloeskontoBinder.Bind(cb_Erloeskonto, () => erloeskontoBinder.SelectedItem.cName);

            #endregion

            #region Init DropDowns

            //Hersteller laden
            var lObjHersteller = new List<cylatroHersteller> {new cylatroHersteller()};
            // A fresh, default-constructed Hersteller is put ahead of the name-sorted list and
            // serves as the blank first entry.
            lObjHersteller.AddRange(cylatroHerstellerList.FindAll().OrderBy(s => s.cName).ToList());

            herstellerBinding.DataSource = lObjHersteller;

            //Warengruppe laden
            var lObjWarengruppe = new List<cylatroWarengruppe> {new cylatroWarengruppe()};
            // Same pattern: the blank item comes first, then all Warengruppen sorted by cName.
            lObjWarengruppe.AddRange(cylatroWarengruppeList.FindAll().OrderBy(s => s.cName).ToList());
            warengruppenBindingHelper.DataSource = lObjWarengruppe;

            //Erloeskonto laden
            var lObjErloeskonto = new List<cylatroErloeskonten> {new cylatroErloeskonten()};
            lObjErloeskonto.AddRange(cylatroErloeskontenList.FindAll().OrderBy(s => s.cName).ToList());
            erloeskontoBinder.DataSource = lObjErloeskonto;

            var lObjEinheiten =
                    new List<cylatroEinheitsprache> {new cylatroEinheitsprache()};
            lObjEinheiten.AddRange(
                    cylatroEinheitspracheList.FindAll()
                            .OrderBy(s => s.cName));

            // ToList makes a new list for each helper, so the two unit dropdowns do not share one
            // list object.
            einheitBinder.DataSource = lObjEinheiten.ToList();
            grundpreisEinheitBinder.DataSource = lObjEinheiten.ToList();

            // Unlike the other dropdowns, this list gets no blank first item and keeps the order
            // FindAll returns.
            steuerklassenBindingHelper.DataSource = cylatroSteuerklasseList.FindAll().ToList();


            #endregion
        }

        /// <summary>
        /// TryParse leaves 0 on failure, so empty text, "abc", "12.5" or a value beyond int range
        /// all read as 0.
        /// </summary>
        private int GetIntValueFromTextbox(TextBox pTextBox)
        {
            var lReturn = 0;
            int.TryParse(pTextBox.Text, out lReturn);
            return lReturn;
        }

        /// <summary>
        /// Parses with the current culture; text that does not parse, such as "" or "x", reads as
        /// 0.0, so an invalid price cannot be told apart from zero here.
        /// </summary>
        private double GetDoubleValueFromTextbox(TextBox pTextBox)
        {
            var lReturn = (double) 0;
            double.TryParse(pTextBox.Text, out lReturn);
            return lReturn;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Artikel-DataSource, an Steuerelemente wird transferiert.
        /// </summary>
        public jallaZa DataSource
        {
            // Getting and setting go straight to dataBinder; what happens to the controls on
            // assignment is handled there.
            get { return dataBinder.DataSource; }
            set { dataBinder.DataSource = value; }
        }

        internal string Artikelnummer
        {
            get { return tx_Artikelnummer.Text; }
            set { tx_Artikelnummer.Text = value; }
        }

        internal string EAN
        {
            get { return tx_EAN.Text; }
            set { tx_EAN.Text = value; }
        }

        internal string HAN
        {
            get { return tx_HAN.Text; }
            set { tx_HAN.Text = value; }
        }

        /// <summary>
        /// Value is the cName of the selected manufacturer, as mapped in herstellerBinding's key
        /// lambda.
        /// </summary>
        internal string Hersteller
        {
            get { return herstellerBinding.Value; }
            set { herstellerBinding.Value = value; }
        }

        internal int Sortierung
        {
            get { return GetIntValueFromTextbox(tx_Sortierung); }
            // Written without a format string, e.g. 5 is shown as "5".
            set { tx_Sortierung.Text = value.ToString(); }
        }

        internal string Bezeichnung
        {
            get { return tx_Bezeichnung.Text; }
            set { tx_Bezeichnung.Text = value; }
        }

        internal double StandardBruttoVK
        {
            get { return GetDoubleValueFromTextbox(tx_StandardBruttoVK); }
            // Setter and getter use the same culture, so a written "12.50" reads back as 12.5.
            set { tx_StandardBruttoVK.Text = value.ToString(FormatStringNumbers); }
        }

        internal double StandardNettoVK
        {
            get { return GetDoubleValueFromTextbox(tx_StandardNettoVK); }
            set { tx_StandardNettoVK.Text = value.ToString(FormatStringNumbers); }
        }

        internal double Artikelgewicht
        {
            get { return GetDoubleValueFromTextbox(tx_Artikelgewicht); }
            set { tx_Artikelgewicht.Text = value.ToString(FormatStringNumbers); }
        }

        internal double UVP
        {
            get { return GetDoubleValueFromTextbox(tx_UVP); }
            set { tx_UVP.Text = value.ToString(FormatStringNumbers); }
        }

        internal double EKNetto
        {
            get { return GetDoubleValueFromTextbox(tx_EKNetto); }
            set { tx_EKNetto.Text = value.ToString(FormatStringNumbers); }
        }

        internal double Versandgewicht
        {
            get { return GetDoubleValueFromTextbox(tx_Versandgewicht); }
            set { tx_Versandgewicht.Text = value.ToString(FormatStringNumbers); }
        }

        internal double eBayVK
        {
            get { return GetDoubleValueFromTextbox(tx_EbayVK); }
            set { tx_EbayVK.Text = value.ToString(FormatStringNumbers); }
        }

        internal double AmazonVK
        {
            get { return GetDoubleValueFromTextbox(tx_AmazonVK); }
            set { tx_AmazonVK.Text = value.ToString(FormatStringNumbers); }
        }

        /// <summary>
        /// Backed by tx_VpeWert, the same text box grundpreisAktivBinder is coupled with, and the
        /// only field written with four decimals.
        /// </summary>
        internal double Grundpreis
        {
            get { return GetDoubleValueFromTextbox(tx_VpeWert); }
            set { tx_VpeWert.Text = value.ToString(FormatStringNumbersDecimal); }
        }

        internal int Steuerklasse
        {
            // Returns the kSteuerklasse of the selected entry, or 0 when no item is selected.
            get { return steuerklassenBindingHelper.Value; }
            set { steuerklassenBindingHelper.Value = value; }
        }

        internal int Warengruppe
        {
            // Returns kWarengruppe of the selected entry; the blank first entry is a
            // default-constructed Warengruppe, not null.
            get { return warengruppenBindingHelper.Value; }
            set { warengruppenBindingHelper.Value = value; }
        }

        internal DateTime Erstelldatum
        {
            get { return dt_Erstelldatum.Value; }
            // DateTimePicker rejects values outside its MinDate and MaxDate with an
            // ArgumentOutOfRangeException.
            set { dt_Erstelldatum.Value = value; }
        }

        internal bool IstAktiv
        {
            // Checked means the article is active.
            get { return cb_Aktiv.Checked; }
            set { cb_Aktiv.Checked = value; }
        }

        internal bool GrundpreisAktiv
        {
            // The same check box is also bound through grundpreisAktivBinder to tx_VpeWert.
            get { return cb_GrundpreisAktiv.Checked; }
            set { cb_GrundpreisAktiv.Checked = value; }
        }

        internal bool IstAufPreisliste
        {
            get { return cb_AufPreisliste.Checked; }
            set { cb_AufPreisliste.Checked = value; }
        }

        internal bool IstTopArtikel
        {
            get { return cb_Top.Checked; }
            set { cb_Top.Checked = value; }
        }

        internal bool IstNeuImSortiment
        {
            get { return cb_Neu.Checked; }
            set { cb_Neu.Checked = value; }
        }

        internal bool IstBestellbar
        {
            get { return cb_Bestellbar.Checked; }
            set { cb_Bestellbar.Checked = value; }
        }

        internal string Einheit
        {
            // Holds the cName of the selected unit, as mapped in einheitBinder's key lambda.
            get { return einheitBinder.Value; }
            set { einheitBinder.Value = value; }
        }

        internal string GrundpreisEinheit
        {
            // Uses the separate grundpreisEinheitBinder and its own copy of the unit list, so it
            // can differ from Einheit.
            get { return grundpreisEinheitBinder.Value; }
            set { grundpreisEinheitBinder.Value = value; }
        }

        internal string Erloeskonto
        {
            // Holds the cName of the selected revenue account, or "" when nothing is selected.
            get { return erloeskontoBinder.Value; }
            set { erloeskontoBinder.Value = value; }
        }

        #endregion

    }
}
