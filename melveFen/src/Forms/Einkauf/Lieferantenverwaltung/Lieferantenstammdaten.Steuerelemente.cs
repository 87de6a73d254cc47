// Written: the controls, constructors and loading of the supplier master data. The first commit's code parts read these
// controls and fields, but its designer part (Lieferantenstammdaten.designer.cs) creates another version's controls and wires
// handlers that no part defines; it stays out of the build.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.classes.solsaTec;
using melveFen.Classes.TorveTo;
using melveFen.Forms.Beschaffung.Lieferantenverwaltung.Resources;
using melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Controller;
using melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung
{
    public partial class Lieferantenstammdaten : talteNor.cylatroForm.cylatroForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>The supplier the dialog edits.</summary>
        private cylatroLieferant nativeLief;

        /// <summary>Stored discount tiers, contacts and bank accounts removed in the dialog; deleted on saving.</summary>
        private readonly cylatroLieferantrabattstaffelList lRabattstaffelnDelete = new cylatroLieferantrabattstaffelList();
        /// <summary>
        /// A contact is queued here only after it has been removed from nativeLief.Ansprechpartner,
        /// so the save loop that updates contacts never touches a queued one.
        /// </summary>
        private readonly List<cylatroAnsprechpartner> lAnsprechpartnerDelete = new List<cylatroAnsprechpartner>();
        /// <summary>
        /// Bank accounts follow the same rule through the bank account delete handler.
        /// </summary>
        private readonly List<cylatroKontodaten> lKontodatenDelete = new List<cylatroKontodaten>();

        /// <summary>Set once the currency notice has been shown.</summary>
        private bool bWaehrungshinweisAngezeigt;

        private melveFen.WPF.DialogHeader.DialogHeader dialogHeader;
        private TabControl tabControl;
        private TabPage tabPageAllgemein;
        private TabPage tabPageKonditionen;
        private TabPage tabPageAnsprechpartner;

        private TextBox textBoxLiefNr;
        private TextBox textBoxLiefNrExtern;
        private TextBox textBoxFirma;
        private TextBox textBoxFirmenzusatz;
        private TextBox tbAnrede;
        private TextBox tbFirstName;
        private TextBox tbLastName;
        private TextBox textBoxKontakt;
        private TextBox textBoxStrasse;
        private TextBox textBoxAdresszusatz;
        private TextBox textBoxPlz;
        private TextBox textBoxOrt;
        private TextBox textBoxRegion;
        /// <summary>
        /// The postcode lookup switches the country by matching these items' Name against the
        /// lookup's chosen country.
        /// </summary>
        private cylatroListViewExFilterComboBox comboBoxLand;
        private cylatroListViewExFilterComboBox comboBoxLang;
        private TextBox textBoxTelefon;
        private TextBox textBoxTelDurchwahl;
        private TextBox textBoxFax;
        private TextBox textBoxEmail;
        private TextBox textBoxWebseite;
        private TextBox textBoxUStId;
        private TextBox textBoxStatus;
        private TextBox textBoxKreditorenNr;
        /// <summary>
        /// Saving copies the selected company's kFirma into nStandardFirma. Because Auswaehlen
        /// falls back to the first entry, the box has a selection whenever there is at least one
        /// active company.
        /// </summary>
        private cylatroListViewExFilterComboBox comboBoxStandardfirma;
        /// <summary>
        /// The warehouse is written back only when an entry is selected; otherwise nStandardLager
        /// keeps its stored value.
        /// </summary>
        private cylatroListViewExFilterComboBox comboBoxStandardlager;
        private TextBox tbComment;
        private CheckBox cbVSTfrei;
        private CheckBox cbIsBlockedForPurchaseList;

        private cylatroListViewExFilterComboBox cbCurrency;
        private TextBox tbDeliveryTime;
        private TextBox tbPaymentTerm;
        private TextBox tbDays;
        private TextBox tbDiscount;
        private TextBox tbMinOrderValue;
        private TextBox tbMinOrderExtra;
        private TextBox tbFreight;
        private CheckBox cbFreeShippingFrom;
        private TextBox tbFreeShipping;
        private TextBox textBoxNotesDelivery;
        private TextBox textBoxMwstFreiposition;
        /// <summary>
        /// On save, this box is compared with the stored nDropshipping to decide whether to offer
        /// switching all of the supplier's articles.
        /// </summary>
        private CheckBox dropshippingSupport;
        private Label labelDropshippingOptionen;
        private CheckBox cbDropshippingBeiNachnahme;
        private CheckBox cbDropshippingFreePosition;
        /// <summary>
        /// Edited in place. Its end-edit handler rebuilds the tier list sorted by fAb and keeps one
        /// blank entry row at the end.
        /// </summary>
        private cylatroListViewEx lvRabattStaffel;
        /// <summary>
        /// Lists every tLand row with a checkbox. When at least one is checked on save, the stored
        /// countries are replaced by the checked ones.
        /// </summary>
        private cylatroListViewEx lvLieferlaender;

        private cylatroListViewEx lvAnsprechpartner;
        private cylatroListViewEx lvBankverbindungen;
        private cylatroListViewEx lvNachrichten;

        /// <summary>
        /// It is the AcceptButton, so Enter in the dialog triggers the same save path; btnCancel,
        /// as CancelButton, answers Escape.
        /// </summary>
        private Button btnSpeichern;
        private Button btnCancel;

        /// <summary>The fulfilment network's settings of a network supplier, on their own tab; null for other suppliers.</summary>
        private DraderioFulfillerSettingsService _fulfillmentEinstellungen;

        /// <summary>A new supplier.</summary>
        public Lieferantenstammdaten()
            : this(new cylatroLieferant())
        {
        }

        /// <summary>The supplier with the key.</summary>
        public Lieferantenstammdaten(int kLieferant)
            : this(new cylatroLieferant(kLieferant))
        {
        }

        /// <summary>
        /// Both public constructors funnel into this one. The controls must exist before
        /// LieferantAnzeigen writes into them, and the fulfilment tab is appended after the three
        /// standard pages, so it is always the last tab.
        /// </summary>
        private Lieferantenstammdaten(cylatroLieferant oLieferant)
        {
            nativeLief = oLieferant;
            InitializeComponent();
            LieferantAnzeigen();
            FulfillmentEinstellungenAnzeigen();
            // Wired after loading, so that only a change by the user shows the currency notice.
            cbCurrency.SelectedIndexChanged += WaehrungGeaendert;
        }

        /// <summary>
        /// Builds the three tab pages in code through the helpers below, wiring each button and
        /// list event as it is created. The tab control goes into Controls before the header and
        /// the button bar. Windows Forms docks the later-added controls first, so the header takes
        /// the top, the buttons take the bottom, and the Fill tab control gets the space that is
        /// left.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            dialogHeader = new melveFen.WPF.DialogHeader.DialogHeader { Dock = DockStyle.Top, HeaderTitle = "Lieferantenstammdaten" };
            tabControl = new TabControl { Dock = DockStyle.Fill };
            tabPageAllgemein = new TabPage("Allgemein");
            tabPageKonditionen = new TabPage("Konditionen");
            tabPageAnsprechpartner = new TabPage("Ansprechpartner");
            tabControl.TabPages.AddRange(new[] { tabPageAllgemein, tabPageKonditionen, tabPageAnsprechpartner });
            tabControl.SelectedIndexChanged += HilfeLinkAktualisieren;

            TableLayoutPanel allgemein = Tabelle(tabPageAllgemein);
            Zeile(allgemein, "Lieferantennummer", textBoxLiefNr = new TextBox());
            Zeile(allgemein, "Externe Nummer", textBoxLiefNrExtern = new TextBox());
            Zeile(allgemein, "Firma", textBoxFirma = new TextBox());
            Zeile(allgemein, "Firmenzusatz", textBoxFirmenzusatz = new TextBox());
            Zeile(allgemein, "Anrede", tbAnrede = new TextBox());
            Zeile(allgemein, "Vorname", tbFirstName = new TextBox());
            Zeile(allgemein, "Nachname", tbLastName = new TextBox());
            Zeile(allgemein, "Kontakt", textBoxKontakt = new TextBox());
            Zeile(allgemein, "Straße", textBoxStrasse = new TextBox());
            Zeile(allgemein, "Adresszusatz", textBoxAdresszusatz = new TextBox());
            Zeile(allgemein, "PLZ", textBoxPlz = new TextBox(), Knopf("PLZ suchen", btnPlzSuche_Click));
            Zeile(allgemein, "Ort", textBoxOrt = new TextBox());
            Zeile(allgemein, "Region", textBoxRegion = new TextBox());
            Zeile(allgemein, "Land", comboBoxLand = Auswahl());
            Zeile(allgemein, "Sprache", comboBoxLang = Auswahl());
            Zeile(allgemein, "Telefon", textBoxTelefon = new TextBox());
            Zeile(allgemein, "Durchwahl", textBoxTelDurchwahl = new TextBox());
            Zeile(allgemein, "Fax", textBoxFax = new TextBox());
            Zeile(allgemein, "E-Mail", textBoxEmail = new TextBox());
            Zeile(allgemein, "Webseite", textBoxWebseite = new TextBox(), Knopf("Öffnen", btnWebseiteOeffnen_Click));
            Zeile(allgemein, "USt-ID", textBoxUStId = new TextBox());
            Zeile(allgemein, "Status", textBoxStatus = new TextBox());
            Zeile(allgemein, "Kreditorennummer", textBoxKreditorenNr = new TextBox());
            Zeile(allgemein, "Standardfirma", comboBoxStandardfirma = Auswahl());
            Zeile(allgemein, "Standardlager", comboBoxStandardlager = Auswahl());
            Zeile(allgemein, "Anmerkung", tbComment = new TextBox { Multiline = true, Height = 60 });
            Zeile(allgemein, string.Empty, cbVSTfrei = new CheckBox { Text = "Vorsteuerfrei", AutoSize = true });
            Zeile(allgemein, string.Empty, cbIsBlockedForPurchaseList = new CheckBox { Text = "Für Einkaufsliste gesperrt", AutoSize = true });

            TableLayoutPanel konditionen = Tabelle(tabPageKonditionen);
            Zeile(konditionen, "Währung", cbCurrency = Auswahl());
            Zeile(konditionen, "Lieferzeit (Tage)", tbDeliveryTime = new TextBox());
            Zeile(konditionen, "Zahlungsziel (Tage)", tbPaymentTerm = new TextBox());
            Zeile(konditionen, "Skonto (Tage)", tbDays = new TextBox());
            Zeile(konditionen, "Skonto (%)", tbDiscount = new TextBox());
            Zeile(konditionen, "Mindestbestellwert", tbMinOrderValue = new TextBox());
            Zeile(konditionen, "Mindermengenzuschlag", tbMinOrderExtra = new TextBox());
            Zeile(konditionen, "Frachtkosten", tbFreight = new TextBox());
            Zeile(konditionen, string.Empty, cbFreeShippingFrom = new CheckBox { Text = "Versandkostenfrei ab", AutoSize = true }, tbFreeShipping = new TextBox());
            Zeile(konditionen, "Hinweis Lieferbedingung", textBoxNotesDelivery = new TextBox());
            Zeile(konditionen, "MwSt. Freiposition", textBoxMwstFreiposition = new TextBox());
            textBoxMwstFreiposition.Validated += MwStFreipositionValidieren;
            Zeile(konditionen, string.Empty, dropshippingSupport = new CheckBox { Text = "Dropshipping", AutoSize = true });
            dropshippingSupport.CheckedChanged += OptionCheckedChanged;
            Zeile(konditionen, string.Empty, labelDropshippingOptionen = new Label { Text = "Dropshipping-Optionen", AutoSize = true }, cbDropshippingBeiNachnahme = new CheckBox { Text = "Dropshipping bei Nachnahme", AutoSize = true });
            Zeile(konditionen, string.Empty, cbDropshippingFreePosition = new CheckBox { Text = "Freipositionen im Dropshipping", AutoSize = true });
            Zeile(konditionen, "Rabattstaffel", lvRabattStaffel = Liste(false), Knopf("Löschen", RabattLoeschenClick));
            lvRabattStaffel.SubItemEndEditing += lvRabattStaffel_SubItemEndEditing;
            Zeile(konditionen, "Lieferländer", lvLieferlaender = Liste(true), Knopf("Alle", AlleAuswaehlenClick), Knopf("Keine", KeineAuswaehlenClick),
                Knopf("Auftragsländer", AnzeigeAuftragAuswaehlenClick), Knopf("Übrige", KeineAnzeigeAuftragAuswaehlenClick));

            TableLayoutPanel kontakte = Tabelle(tabPageAnsprechpartner);
            Zeile(kontakte, "Ansprechpartner", lvAnsprechpartner = Liste(false), Knopf("Hinzufügen", btnAnsprechpartnerHinzufuegen_Click),
                Knopf("Bearbeiten", btnAnsprechpartnerBearbeiten_Click), Knopf("Löschen", btnAnsprechpartnerLoeschen_Click));
            lvAnsprechpartner.MouseDoubleClick += AnsprechpartnerMouseDoubleClick;
            Zeile(kontakte, "Bankverbindungen", lvBankverbindungen = Liste(false), Knopf("Hinzufügen", btnBankverbindungHinzufuegen_Click),
                Knopf("Bearbeiten", btnBankverbindungBearbeiten_Click), Knopf("Löschen", btnBankverbindungLoeschen_Click));
            lvBankverbindungen.MouseDoubleClick += WeitereListeMouseDoubleClick;
            Zeile(kontakte, "Nachrichten", lvNachrichten = Liste(false), Knopf("Senden", NachrichtVersendenClick),
                Knopf("Anzeigen", NachrichtAnzeigenClick), Knopf("Löschen", NachrichtenLoeschenClick));
            lvNachrichten.MouseDoubleClick += NachrichtenMouseDoubleClick;

            FlowLayoutPanel knoepfe = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            knoepfe.Controls.Add(btnCancel = Knopf("Abbrechen", btnCancel_Click));
            knoepfe.Controls.Add(btnSpeichern = Knopf("Speichern", btnSpeichern_Click));
            knoepfe.Controls.Add(Knopf("Drucken", btnDrucken_Click));
            knoepfe.Controls.Add(Knopf("Statistik", btnStatistik_Click));

            Controls.Add(tabControl);
            Controls.Add(dialogHeader);
            Controls.Add(knoepfe);
            AcceptButton = btnSpeichern;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(800, 720);
            Name = nameof(Lieferantenstammdaten);
            Text = "Lieferantenstammdaten";
        }

        /// <summary>
        /// Each page gets a two-column grid: 160 pixels for captions and the rest for fields.
        /// AutoScroll lets a long page such as Allgemein scroll.
        /// </summary>
        private static TableLayoutPanel Tabelle(TabPage tabPage)
        {
            var tabelle = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            tabelle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
            tabelle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tabPage.Controls.Add(tabelle);
            return tabelle;
        }

        /// <summary>
        /// Adds exactly one caption cell and one content cell. Because the grid has two columns,
        /// each call fills one row, so the call order in InitializeComponent is the order on
        /// screen.
        /// </summary>
        private static void Zeile(TableLayoutPanel tabelle, string cBeschriftung, Control oFeld, params Control[] aWeitere)
        {
            // Lists get 560 pixels and every other main field gets 300; extra controls keep their
            // own size.
            oFeld.Width = oFeld is cylatroListViewEx ? 560 : 300;
            Control oInhalt = oFeld;
            // Extra controls sit next to the field in a non-wrapping flow panel that fills the
            // single content cell. For example, the PLZ row holds its text box plus the "PLZ
            // suchen" button.
            if (aWeitere.Length > 0)
            {
                var zeile = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
                zeile.Controls.Add(oFeld);
                zeile.Controls.AddRange(aWeitere);
                oInhalt = zeile;
            }

            // An empty caption still adds a label, which keeps the checkbox rows aligned in the
            // two-column grid.
            tabelle.Controls.Add(new Label { Text = cBeschriftung, AutoSize = true, Anchor = AnchorStyles.Left });
            tabelle.Controls.Add(oInhalt);
        }

        /// <summary>
        /// The click handler is attached here, so callers need no separate wiring.
        /// </summary>
        private static Button Knopf(string cText, EventHandler oKlick)
        {
            var knopf = new Button { Text = cText, AutoSize = true };
            knopf.Click += oKlick;
            return knopf;
        }

        /// <summary>
        /// DropDownList allows no free text, so every selection is one of the items that Auswaehlen
        /// adds.
        /// </summary>
        private static cylatroListViewExFilterComboBox Auswahl()
        {
            return new cylatroListViewExFilterComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        }

        /// <summary>
        /// Only the delivery country list passes true; its checked rows are what saving reads.
        /// </summary>
        private static cylatroListViewEx Liste(bool bCheckBoxes)
        {
            return new cylatroListViewEx { Height = 120, CYLATROCheckBoxes = bCheckBoxes };
        }

        /// <summary>
        /// A supplier of the fulfilment network gets the tab of its network settings (the dialog's texts name it,
        /// <c>LieferantenDetails_TabPage_Fulfillment_Network</c>): the settings views <see cref="LieferantenEinstellungenView"/>
        /// on the supplier's row of settings, which the network's sync creates with the supplier.
        /// </summary>
        private void FulfillmentEinstellungenAnzeigen()
        {
            // A new supplier, or one that is not a fulfilment supplier, gets no tab.
            // _fulfillmentEinstellungen then stays null, and FulfillmentEinstellungenSpeichern
            // does nothing.
            if (!nativeLief.FilledFromDB || !nativeLief.IstCylatroFulfillment)
            {
                return;
            }

            var einstellungen = new DraderioFulfillerSettingsService(nativeLief.kLieferant);
            // Without a stored settings row for this kLieferant the result is the same: no tab and
            // nothing to save.
            if (!einstellungen.Vorhanden)
            {
                return;
            }

            // Assigned only after both checks pass, so a non-null field always means the tab is
            // shown.
            _fulfillmentEinstellungen = einstellungen;
            var ansicht = new LieferantenEinstellungenView { Dock = DockStyle.Fill };
            ansicht.AbrechnungView.Datasource = einstellungen.Abrechnung;
            ansicht.LagerView.LagerkostenRegelnListView.SettingsService = einstellungen;
            ansicht.LagerView.LagerkostenRegelnListView.Datasource = einstellungen;
            ansicht.LagerView.LagerkostenUebersichtListView.SettingsService = einstellungen;
            // The storage cost lists and the warehouse assignment get their controllers; the warehouse box chooses the warehouse.
            var uebersicht = new LagerkostenUebersichtController(ansicht.LagerView.LagerkostenUebersichtListView);
            // The rules controller passes preview updates on to the overview controller, so
            // editing a storage cost rule refreshes the cost overview.
            new LagerkostenRegelnController(ansicht.LagerView.LagerkostenRegelnListView) { PreviewUpdatededAction = uebersicht.OnPreviewUpdateded };
            new LagerzuweisungController(ansicht.LagerView.LagerzuweisungView) { Datasource = einstellungen.LagerViewModel };
            ansicht.LagerView.CbLager.DataSource = einstellungen.LagerViewModel.Lager;
            // Each change of the warehouse box writes the chosen LagerModel into the view model;
            // the lambda captures einstellungen and ansicht.
            ansicht.LagerView.CbLager.SelectedIndexChanged += (sender, e) => einstellungen.LagerViewModel.SelectedLager = (LagerModel)ansicht.LagerView.CbLager.SelectedItem;
            var seite = new TabPage(LieferantenverwaltungResources.LieferantenDetails_TabPage_Fulfillment_Network);
            seite.Controls.Add(ansicht);
            tabControl.TabPages.Add(seite);
        }

        /// <summary>
        /// Saves the fulfilment settings before the supplier, as the older supplier details <c>LieferantenDetails</c> do:
        /// an error is shown and aborts the whole save. True when there was nothing to save or it was saved.
        /// </summary>
        private bool FulfillmentEinstellungenSpeichern()
        {
            // Null means there is nothing to save; returning true lets the supplier save go on.
            if (_fulfillmentEinstellungen == null)
            {
                return true;
            }

            try
            {
                _fulfillmentEinstellungen.Save();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from Save is shown with its message and false is returned.
                // btnSpeichern_Click then stops before touching the supplier, and the dialog stays
                // open.
                privaNix.cylatroMessageBox.ShowError("Es gab einen Fehler beim Speichern der Einstellungen.", "GalleVel", ex.Message);
                return false;
            }
        }

        /// <summary>Shows the supplier in the controls, the reverse of <see cref="CheckDataValid"/>.</summary>
        private void LieferantAnzeigen()
        {
            textBoxLiefNr.Text = nativeLief.cLiefNr;
            textBoxLiefNrExtern.Text = nativeLief.cLieferantID;
            textBoxFirma.Text = nativeLief.cFirma;
            textBoxFirmenzusatz.Text = nativeLief.cFirmenZusatz;
            tbAnrede.Text = nativeLief.cAnrede;
            tbFirstName.Text = nativeLief.cVorname;
            tbLastName.Text = nativeLief.cNachname;
            textBoxKontakt.Text = nativeLief.cKontakt;
            textBoxStrasse.Text = nativeLief.cStrasse;
            textBoxAdresszusatz.Text = nativeLief.cAdresszusatz;
            textBoxPlz.Text = nativeLief.cPLZ;
            textBoxOrt.Text = nativeLief.cOrt;
            textBoxRegion.Text = nativeLief.cBundesland;
            textBoxTelefon.Text = nativeLief.cTelZentralle;
            textBoxTelDurchwahl.Text = nativeLief.cTelDurchwahl;
            textBoxFax.Text = nativeLief.cFax;
            textBoxEmail.Text = nativeLief.cEMail;
            textBoxWebseite.Text = nativeLief.cWWW;
            textBoxUStId.Text = nativeLief.cUstid;
            textBoxStatus.Text = nativeLief.cStatus;
            // A creditor number of 0 or less shows an empty box instead of "0"; for example, 0
            // becomes "" and 4711 becomes "4711".
            textBoxKreditorenNr.Text = nativeLief.nKreditorennr > 0 ? nativeLief.nKreditorennr.ToString() : string.Empty;
            tbComment.Text = nativeLief.cAnmerkung;
            cbVSTfrei.Checked = nativeLief.nVSTFrei == 1;
            cbIsBlockedForPurchaseList.Checked = nativeLief.FürEinkaufslisteGesperrt;

            // The numbers are formatted with the current culture, so under a German culture an
            // fSkonto of 2.5 shows as "2,5".
            tbDeliveryTime.Text = nativeLief.nLieferzeit.ToString();
            tbPaymentTerm.Text = nativeLief.nZahlungsziel.ToString();
            tbDays.Text = nativeLief.nSkontoTage.ToString();
            tbDiscount.Text = nativeLief.fSkonto.ToString();
            tbMinOrderValue.Text = nativeLief.fMindestbestellwert.ToString();
            tbMinOrderExtra.Text = nativeLief.fMindermengenzuschlag.ToString();
            tbFreight.Text = nativeLief.fFrachtkosten.ToString();
            // The checkbox is derived and is checked only when fVersandfreiAb is above 0; the text
            // box shows the value even when it is 0.
            cbFreeShippingFrom.Checked = nativeLief.fVersandfreiAb > 0;
            tbFreeShipping.Text = nativeLief.fVersandfreiAb.ToString();
            textBoxNotesDelivery.Text = nativeLief.cHinweisLieferbedingung;
            textBoxMwstFreiposition.Text = nativeLief.fMwStFreiposition.ToString();
            dropshippingSupport.Checked = nativeLief.nDropshipping == 1;
            cbDropshippingBeiNachnahme.Checked = nativeLief.DropshippingBeiNachnahme;
            cbDropshippingFreePosition.Checked = nativeLief.DropshippingFreipositionenMöglich;
            // Called directly because setting Checked raises CheckedChanged only when the value
            // changes. When dropshipping stays unchecked no event fires, and this call still
            // brings the dependent controls in line with the loaded value.
            OptionCheckedChanged(dropshippingSupport, EventArgs.Empty);

            // The country is matched by cISO, the language by kSprache and the currency by
            // cEAMapping against cWaehrungISO. When nothing matches, Auswaehlen selects the first
            // entry of the list.
            Auswaehlen(comboBoxLand, cylatroLandList.FindAll(), oLand => oLand.cName, oLand => oLand.cISO == nativeLief.cISO);
            Auswaehlen(comboBoxLang, cylatroSpracheusedList.FindAll(), oSprache => oSprache.cNameDeu, oSprache => oSprache.kSprache == nativeLief.kSprache);
            var lWaehrungen = new cylatroWaehrungList();
            lWaehrungen.fillAllObjectsOrderByStandard();
            Auswaehlen(cbCurrency, lWaehrungen, oWaehrung => oWaehrung.cName, oWaehrung => oWaehrung.cEAMapping == nativeLief.cWaehrungISO);
            // Only active companies are offered. If the supplier's default company is inactive,
            // the first active company is shown, and saving writes that company's kFirma.
            Auswaehlen(comboBoxStandardfirma, cylatroFirmaList.FindByAktiv(true), oFirma => oFirma.cName, IstStandardFirma);
            Auswaehlen(comboBoxStandardlager, cylatroWarenlagerList.FindAll(), oLager => oLager.cName, IstStandardLager);

            // Adds a blank entry row when there are no tiers, or when the last tier has a
            // threshold. For example, tiers at 10 and 50 get a blank third row, while a last row
            // with fAb 0 already serves as the blank row.
            if (nativeLief.RabattStaffel.Count == 0 || nativeLief.RabattStaffel[nativeLief.RabattStaffel.Count - 1].fAb > 0.0)
            {
                nativeLief.RabattStaffel.Add(new cylatroLieferantrabattstaffel());
            }

            lvRabattStaffel.setDataObjectList(nativeLief.RabattStaffel, KeepOrderBy: false);
            // Loaded first, so that each country below can be tested against it.
            var lLieferlaender = cylatroLieferanterlaubtelieferlaenderList.FindByLieferant(nativeLief.kLieferant);
            var lLaender = new cylatroObjectList<cylatroObject>();
            lLaender.fillListFromDB("SELECT * FROM tLand ORDER BY cName", true);
            lvLieferlaender.setDataObjectList(lLaender, KeepOrderBy: false);
            // Checks every country whose ISO code is among the stored rows. With no stored rows
            // none are checked, and saving with nothing checked leaves the stored rows unchanged.
            foreach (cylatroObject oLand in lLaender)
            {
                oLand.Checked = IstLieferlandErlaubt(lLieferlaender, oLand);
            }

            // These lists are bound to the supplier's own collections; the add and delete handlers
            // change those collections and then rebind.
            lvAnsprechpartner.setDataObjectList(nativeLief.Ansprechpartner, KeepOrderBy: false);
            lvBankverbindungen.setDataObjectList(nativeLief.KontoDaten, KeepOrderBy: false);
            lvNachrichten.setDataObjectList(nativeLief.Nachrichten, KeepOrderBy: false);
        }

        /// <summary>Fills the combo box with the records, selects the first that matches (else the first one).</summary>
        private static void Auswaehlen<T>(cylatroListViewExFilterComboBox oAuswahl, IEnumerable<T> lObjekte, Func<T, string> oName, Func<T, bool> oGewaehlt)
        {
            // Clearing first means a repeated call does not duplicate the entries.
            oAuswahl.Items.Clear();
            foreach (T oObjekt in lObjekte)
            {
                var oEintrag = new cylatroComboBoxFilterItem(oName(oObjekt), "0", oObjekt);
                oAuswahl.Items.Add(oEintrag);
                // Once the first match is selected, SelectedItem is no longer null, so later
                // matches are ignored.
                if (oAuswahl.SelectedItem == null && oGewaehlt(oObjekt))
                {
                    oAuswahl.SelectedItem = oEintrag;
                }
            }

            // The fallback picks the first item; an empty source leaves the box without a
            // selection.
            if (oAuswahl.SelectedItem == null && oAuswahl.Items.Count > 0)
            {
                oAuswahl.SelectedIndex = 0;
            }
        }

        /// <summary>Edits the contact or bank account selected in the list.</summary>
        private void ListeneintragBearbeiten(cylatroListViewEx oListe)
        {
            // The callers have already ensured that exactly one row is selected, because
            // SelectedIndices[0] is read here without a check. Any other list is only refreshed.
            if (oListe == lvAnsprechpartner)
            {
                var oAnsprechpartner = (cylatroAnsprechpartner)oListe.GetObjectAt(oListe.SelectedIndices[0]);
                using (var ansprechpartner = new Ansprechpartner(oAnsprechpartner))
                {
                    // The dialog edits the object in place and its result is not checked. The
                    // refresh below runs in every case, so the list shows the object as it now
                    // stands.
                    ansprechpartner.ShowDialog();
                }
            }
            else if (oListe == lvBankverbindungen)
            {
                var oKontodaten = (cylatroKontodaten)oListe.GetObjectAt(oListe.SelectedIndices[0]);
                using (var bankverbindung = new melveFen.Forms.Beschaffung.Lieferantenverwaltung.LieferantBankverbindungAdd(oKontodaten, nativeLief.cFirma))
                {
                    bankverbindung.ShowDialog();
                }
            }

            oListe.Refresh();
        }

        /// <summary>The step after the country has been changed to the postcode's country.</summary>
        private void CLTH2JkM1dB()
        {
            // stand-in: what the first commit does after a country change is in no file; the selection itself is taken on saving.
        }

        /// <summary>The double click on a list that no part names.</summary>
        private void XivHLeNAoR9(object sender, EventArgs e)
        {
            // stand-in: the list and what its double click opens are in no file.
        }

        /// <summary>True when the currency's code (cEAMapping) is not in the ISO currency list (tWaehrungIso).</summary>
        private bool ContainsNonIsoCurrency(cylatroWaehrung oWaehrung)
        {
            // The comparison ignores case, so "eur" matches "EUR". The ISO list is read again on
            // each call, and if it is empty, every currency counts as non-ISO.
            return !cylatroWaehrungisoList.FindAll().Any(oIso => string.Equals(oIso.cISO, oWaehrung.cEAMapping, StringComparison.OrdinalIgnoreCase));
        }
    }
}
