/*
 * Runs the goods receipt dialog. The user picks where received goods come from: a purchase order,
 * the open orders of a supplier, a credit note or a free article. The selection list lvAuswahl
 * then shows the matching positions, and each source's addHeader method sets the list's columns,
 * list view ID and row colours. Positions taken from there go into the preview
 * lWareneingangVorschau, where they can be edited, removed or printed as labels, and OK books the
 * preview. Callers may preset a credit note, articles, a warehouse, return positions or an order
 * number before showing the window, and Wareneingang_Shown turns those presets into the first
 * load. The right for goods receipts is checked twice: by the static HatBenutzerRecht before the
 * window exists, and again in OnLoad.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.Forms.Browser;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.WarenLagerVerwaltung.Properties;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Infrastructure.Ioc;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.Etikettenausgabe;

namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang
{
    /// <summary>
    /// Das wareneingang-Fenster.
    /// Hier kann ausgewählt werden, ob der Eingang über eine Bestellung, einen neuen Artikel bzw. eine Gutschrift oder einen Lieferschein stattfinden soll.
    /// </summary>
    public partial class Wareneingang
    {
        /// <summary>
        /// Die vorausgewählte Gutschrift, deren Positionen eingebucht werden sollen (0: keine).
        /// </summary>
        public int kGutschrift { get; set; }

        /// <summary>
        /// Der vorausgewählte freie Artikel (0: keiner); ist er der einzige Treffer, wird er gleich übernommen.
        /// </summary>
        public int kArtikel { get; set; }

        /// <summary>
        /// Die vorausgewählten freien Artikel als kommagetrennte Schlüssel, z. B. 12,15,20 (leer: keine).
        /// </summary>
        public string cArtikel { get; set; }

        /// <summary>
        /// Die Positionen der Auswahl.
        /// </summary>
        private cylatroObjectList<cylatroObject> lAuswahl = new cylatroObjectList<cylatroObject>();

        /// <summary>
        /// Die Positionen der Wareneingangsvorschau, die verbucht werden.
        /// </summary>
        private cylatroObjectList<cylatroObject> lWareneingangVorschau = new cylatroObjectList<cylatroObject>();

        /// <summary>
        /// Zwischenliste beim Entfernen übernommener Positionen.
        /// </summary>
        private List<cylatroObject> lTempList;

        /// <summary>
        /// Die Seriennummern je Lieferscheinposition.
        /// </summary>
        private Dictionary<int, List<cylatroObject>> _seriennummern = new Dictionary<int, List<cylatroObject>>();

        /// <summary>
        /// Die Schlüssel der Lieferscheine, deren Positionen eingebucht werden.
        /// </summary>
        public List<int> Lieferscheine { get; set; } = new List<int>();

        /// <summary>
        /// Die Retourenpositionen, deren Artikel eingebucht werden (<see cref="loadRetourePositionen"/>).
        /// </summary>
        private List<RetourePosKey> _retourePositionen = new List<RetourePosKey>();

        /// <summary>
        /// Die Gutscheine je Artikel, deren Codes beim Übernehmen als Seriennummern vorbelegt werden.
        /// </summary>
        private readonly Dictionary<ArtikelKey, IList<IVoucher>> _vouchers = new Dictionary<ArtikelKey, IList<IVoucher>>();

        /// <summary>
        /// Das vorausgewählte Warenlager (0: das erste der Liste).
        /// </summary>
        private int kVorauswahlWarenlager;

        private int lastBestellKey;

        private string cLastOrderNumber;

        private bool bArtikelUebername;

        /// <summary>
        /// loadRetourePositionen sets this to true at the same moment it stores the return
        /// positions, so a true value goes with the list kept in _retourePositionen. Its default is
        /// false.
        /// </summary>
        private bool _isRetourenBuchung;

        /// <summary>
        /// Der Abbruch des Bearbeitungsdialogs beendet die Übernahme weiterer Positionen.
        /// </summary>
        private bool FirstDialogCanceled;

        /// <summary>
        /// Die Meldung, warum die gewählte Gutschrift nicht eingebucht werden kann.
        /// </summary>
        private string cErrorMessage;

        /// <summary>
        /// Die Bestellnummer, deren Positionen das Fenster beim Öffnen lädt.
        /// </summary>
        public string Bestellnummer
        {
            // The property keeps no value of its own. Reading it returns whatever the text box
            // shows at that moment, which can be the box's hint text (see sucheAus) as well as a
            // number a caller or a lookup put there.
            get { return tbBestellnummer.Text; }
            // Setting it only fills the text box. The order is loaded through refreshAuswahl,
            // which runs when the order radio button gets checked, when the field is left or when
            // Enter is pressed in it.
            set { tbBestellnummer.Text = value; }
        }

        /// <summary>
        /// Wahr, wenn der angemeldete Benutzer Wareneingänge buchen darf; sonst erfährt er es und das Fenster wird nicht geöffnet.
        /// </summary>
        public static bool HatBenutzerRecht()
        {
            // The method is static so a caller can test the right before constructing the window.
            // OnLoad checks the same right again and uses its own message text.
            if (Rechte.Instance.CheckRecht(BenutzerRecht.WARENEINGANG))
            {
                return true;
            }

            // No form exists yet, so the message service comes from DiContainer.Instance rather
            // than from a form's dependency resolver as in OnLoad. After the warning the caller
            // gets false.
            DiContainer.Instance.GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(WarenLagerVerwaltungResources.Wareneingang_HatBenutzerRecht_Sie_verfügen_nicht_über_das_erforderliche_Recht_um_Wareneingänge_oder_Korrekturbuchungen_vorzunehmen_, WarenLagerVerwaltungResources.Wareneingang_HatBenutzerRecht_Fehlende_Berechtigung, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// Bucht die Artikel dieser Retourenpositionen ein (als Retoure).
        /// </summary>
        public void loadRetourePositionen(IEnumerable<RetourePosKey> retourePositionen)
        {
            // ToList copies the keys into a new list, so the sequence is enumerated once here and
            // later changes to the caller's collection do not reach the window. A null argument
            // makes ToList throw before the flag below is set.
            _retourePositionen = retourePositionen.ToList();
            // The flag is set after the list so both change together. With an empty sequence the
            // flag is still set while the list stays empty.
            _isRetourenBuchung = true;
        }

        /// <summary>
        /// Wählt beim Öffnen dieses Warenlager vor.
        /// </summary>
        public void SetWarenlager(int kWarenLager)
        {
            // The value is only stored here. Wareneingang_Shown compares it as text with each
            // warehouse entry's Value once the combo box is filled. The Shown event runs only on
            // first display, so setting it later does not change the selection. Zero or a negative
            // value keeps the first warehouse.
            kVorauswahlWarenlager = kWarenLager;
        }

        /// <summary>
        /// Die Texte setzt InitializeComponent aus den Ressourcen des Fensters in der Sprache des Benutzers.
        /// </summary>
        public void InitializeLocalizations()
        {
        }

        /// <summary>
        /// Ohne das Recht für Wareneingänge schließt sich das Fenster mit einer Meldung.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            // The check does not rely on callers having used HatBenutzerRecht first, so a window
            // opened without it still ends here.
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.WARENEINGANG))
            {
                // Here the message service comes from the form's own dependency resolver.
                this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(WarenLagerVerwaltungResources.Wareneingang_OnLoad_Sie_verfügen_nicht_über_das_erforderliche_Recht_um_Wareneingänge_vorzunehmen_, WarenLagerVerwaltungResources.Wareneingang_OnLoad_Fehlende_Berechtigung, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Warning);
                Close();
                // The return skips base.OnLoad, so handlers of the form's Load event do not run
                // for a window that is being closed.
                return;
            }

            // This point is reached only with the right. base.OnLoad raises the Load event as
            // usual.
            base.OnLoad(e);
        }

        /// <summary>
        /// Erstellt das Fenster und die Spalten der Wareneingangsvorschau.
        /// </summary>
        public Wareneingang()
        {
            // This call must come first, because it creates lvWareneingangVorschau and the other
            // controls that the following lines configure.
            InitializeComponent();

            // 135 is the preview list's own ID. The selection list gets a different ID per source
            // in the addHeader methods: 128, 129, 130, 131 and 262.
            lvWareneingangVorschau.ListViewID = 135;

            // Each header pairs a resource caption with an expression of the form '' AS name. The
            // aliases match field names that the code reads from the preview positions, such as
            // cArtNr, cArtikelbezeichnung and nMenge in the label print.
            List<talteNor.cylatroListViewEx.cylatroListViewExHeader> hListHeader = new List<talteNor.cylatroListViewEx.cylatroListViewExHeader>();
            talteNor.cylatroListViewEx.cylatroListViewExHeader hHeader;

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0, WarenLagerVerwaltungResources.Wareneingang_Wareneingang_ArtNr_, "'' AS cArtNr");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(2, 1, WarenLagerVerwaltungResources.Wareneingang_Wareneingang_Name, "'' AS cArtikelbezeichnung");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(3, 2, WarenLagerVerwaltungResources.Wareneingang_Wareneingang_Lieferanten_Art_Nr_, "'' AS cLieferantenArtNr");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(4, 3, WarenLagerVerwaltungResources.Wareneingang_Wareneingang_Lief__Art__Name, "'' AS cLieferantenBezeichnung");
            hListHeader.Add(hHeader);

            // Quantity columns in every list get RoundHeader with four places. The purchase price
            // columns get two.
            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(5, 4, WarenLagerVerwaltungResources.Wareneingang_Wareneingang_Menge, "'' AS nMenge");
            hHeader.RoundHeader = true;
            hHeader.RoundAnzahlStellen = 4;
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(6, 5, WarenLagerVerwaltungResources.Wareneingang_Wareneingang_Einheit, "'' AS cEinheit");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(7, 6, WarenLagerVerwaltungResources.Wareneingang_Wareneingang_Gebinde, "'' AS cGebinde");
            hListHeader.Add(hHeader);

            // The purchase price column is shown only to users with this right, as in the selection.
            if (Rechte.Instance.CheckRecht(BenutzerRecht.ArtikelanalyseStammdatenAendern))
            {
                // When the right is missing, the numbers 8 and 7 are not used, so the following
                // headers keep 9 and 8 and the numbering has a gap instead of shifting.
                hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(8, 7, WarenLagerVerwaltungResources.Wareneingang_Wareneingang_EK_Netto, "'' AS fEKNetto");
                hHeader.RoundAnzahlStellen = 2;
                hHeader.RoundHeader = true;
                hListHeader.Add(hHeader);
            }

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(9, 8, WarenLagerVerwaltungResources.Wareneingang_Wareneingang_Lager, "'' AS cLager");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(10, 9, WarenLagerVerwaltungResources.Wareneingang_Wareneingang_Bestellung, "'' AS cBestellnummer");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(11, 10, WarenLagerVerwaltungResources.Wareneingang_Wareneingang_Lieferschein, "'' AS cLieferscheinNr");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(12, 11, WarenLagerVerwaltungResources.Wareneingang_Wareneingang_Lieferdatum, "'' AS dLieferdatum");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(13, 12, WarenLagerVerwaltungResources.Wareneingang_Wareneingang_MHD, "'' AS dMHD");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(14, 13, WarenLagerVerwaltungResources.Wareneingang_Wareneingang_Charge, "'' AS cCharge");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(15, 14, WarenLagerVerwaltungResources.Wareneingang_Wareneingang_Hinweis, "'' AS cKommentar");
            hListHeader.Add(hHeader);

            // The whole list is handed over in one call and the preview's columns stay fixed from
            // here on. lvAuswahl, by contrast, gets its columns from whichever addHeader method
            // runs.
            lvWareneingangVorschau.setListViewHeader(hListHeader);
        }

        /// <summary>
        /// Initialisierung des Headers für einen freien Artikel.
        /// </summary>
        private void addHeaderFreierEingang()
        {
            // Every addHeader method reuses the same lvAuswahl and overwrites its ListViewID and
            // headers. This one sets no colour rules, unlike the methods for the other sources.
            lvAuswahl.ListViewID = 130;

            List<talteNor.cylatroListViewEx.cylatroListViewExHeader> hListHeader = new List<talteNor.cylatroListViewEx.cylatroListViewExHeader>();
            talteNor.cylatroListViewEx.cylatroListViewExHeader hHeader;

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0, WarenLagerVerwaltungResources.Wareneingang_addHeaderFreierEingang_ArtNr_, "'' AS cArtNr");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(2, 1, WarenLagerVerwaltungResources.Wareneingang_addHeaderFreierEingang_Name, "'' AS cArtikelbezeichnung");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(3, 2, WarenLagerVerwaltungResources.Wareneingang_addHeaderFreierEingang_Gebinde, "'' AS cGebinde");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(4, 3, WarenLagerVerwaltungResources.Wareneingang_addHeaderFreierEingang_Gebinde_Inhalt, "'' AS fGebindeInhalt");
            hHeader.RoundHeader = true;
            hHeader.RoundAnzahlStellen = 4;
            hListHeader.Add(hHeader);

            // The field says whether stock keeping is off while the caption asks whether it is on,
            // hence the inverted mapping: 0 shows Ja and 1 shows Nein.
            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(5, 4, WarenLagerVerwaltungResources.Wareneingang_addHeaderFreierEingang_Lageführung_aktiv, "'' AS nLagerInaktiv");
            hHeader.ValueMappings.pushValue("0", WarenLagerVerwaltungResources.Wareneingang_addHeaderFreierEingang_Ja);
            hHeader.ValueMappings.pushValue("1", WarenLagerVerwaltungResources.Wareneingang_addHeaderFreierEingang_Nein);
            hHeader.Size = 150;
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(6, 5, WarenLagerVerwaltungResources.Wareneingang_addHeaderFreierEingang_HAN, "'' AS cHAN");
            hListHeader.Add(hHeader);

            // Without the right, the numbers 7 and 6 go unused here. The barcode header below uses
            // 9 and 8 either way, so 8 and 7 never appear in this list.
            if (Rechte.Instance.CheckRecht(BenutzerRecht.ArtikelanalyseStammdatenAendern))
            {
                hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(7, 6, WarenLagerVerwaltungResources.Wareneingang_addHeaderFreierEingang_EK, "'' AS fEKNetto");
                hHeader.RoundAnzahlStellen = 2;
                hHeader.RoundHeader = true;
                hListHeader.Add(hHeader);
            }

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(9, 8, WarenLagerVerwaltungResources.Wareneingang_addHeaderFreierEingang_Barcode, "'' AS cBarcode");
            hListHeader.Add(hHeader);

            // The free article list gets its columns only. No colour call follows, unlike in the
            // order, supplier, credit note, delivery note and return lists.
            lvAuswahl.setListViewHeader(hListHeader);
        }

        /// <summary>
        /// Initialisierung des Headers für eine Bestellung.
        /// </summary>
        private void addHeaderBestellung()
        {
            // ID 128 is for a single order. The supplier view uses 129 and adds leading supplier
            // and order number columns, because its rows can come from several open orders.
            lvAuswahl.ListViewID = 128;

            List<talteNor.cylatroListViewEx.cylatroListViewExHeader> hListHeader = new List<talteNor.cylatroListViewEx.cylatroListViewExHeader>();
            talteNor.cylatroListViewEx.cylatroListViewExHeader hHeader;

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0, WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_ArtNr_, "'' AS cArtNr");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(2, 1, WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_Name, "'' AS cArtikelbezeichnung");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(3, 2, WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_Lieferanten_Art_Nr_, "'' AS cLieferantenArtNr");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(4, 3, WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_Lief__Art__Name, "'' AS cLieferantenBezeichnung");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(5, 4, WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_Menge_Zulauf, "'' AS nBestellmenge");
            hHeader.RoundHeader = true;
            hHeader.RoundAnzahlStellen = 4;
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(6, 5, WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_Bereits_geliefert, "'' AS nBereitsGeliefert");
            hHeader.RoundHeader = true;
            hHeader.RoundAnzahlStellen = 4;
            hListHeader.Add(hHeader);

            // This column starts from the number 0, not from an empty text like the others, and
            // the colour rule at the end compares it numerically with 0.0.
            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(7, 6, WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_Noch_nicht_übernommen, "0 AS nNichtUebernommen");
            hHeader.RoundHeader = true;
            hHeader.RoundAnzahlStellen = 4;
            hHeader.Size = 150;
            hListHeader.Add(hHeader);

            // This uses the same inverted mapping as the free entry: nLagerInaktiv 1 is shown as
            // Nein under the caption asking whether stock keeping is active.
            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(8, 7, WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_Lagerführung_aktiv, "'' AS nLagerInaktiv");
            hHeader.ValueMappings.pushValue("0", WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_Ja);
            hHeader.ValueMappings.pushValue("1", WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_Nein);
            hHeader.Size = 150;
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(9, 8, WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_HAN, "'' AS cHAN");
            hListHeader.Add(hHeader);

            // The same right as in the constructor decides whether the purchase price is shown.
            // Without it the numbers 10 and 9 are skipped and the following headers keep 11 and
            // 12.
            if (Rechte.Instance.CheckRecht(BenutzerRecht.ArtikelanalyseStammdatenAendern))
            {
                hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(10, 9, WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_EK, "'' AS fEKNetto");
                hHeader.RoundAnzahlStellen = 2;
                hHeader.RoundHeader = true;
                hListHeader.Add(hHeader);
            }

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(11, 10, WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_Barcode, "'' AS cBarcode");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(12, 11, WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_Hinweis, "'' AS cKommentar");
            hListHeader.Add(hHeader);

            lvAuswahl.setListViewHeader(hListHeader);

            // Each colour rule holds an expression evaluated per row, and the sub colour whose key
            // equals the result paints the row.
            List<talteNor.cylatroListViewEx.cylatroListViewExColor> hColorList = new List<talteNor.cylatroListViewEx.cylatroListViewExColor>();
            talteNor.cylatroListViewEx.cylatroListViewExColor hColorObject;

            // A row whose nNichtUebernommen is 0 or below evaluates to 1, matches the sub colour
            // keyed "1" and turns light green. With 2.5 still open it evaluates to 0 and keeps its
            // normal colour.
            hColorObject = new talteNor.cylatroListViewEx.cylatroListViewExColor(1, 4, lvAuswahl.ListViewID, WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_Bereits_übernommen, "", "IIF(nNichtUebernommen <= 0.0, 1, 0)");
            hColorObject.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(1, Color.LightGreen, "1", WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_Bereits_übernommen));
            hColorList.Add(hColorObject);

            // A row with nLagerInaktiv 1, meaning stock keeping is off, evaluates to 1 and turns
            // yellow. With 0 it stays uncoloured by this rule.
            hColorObject = new talteNor.cylatroListViewEx.cylatroListViewExColor(2, 1, lvAuswahl.ListViewID, WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_Ohne_Lagerbestand, "", "IIF(nLagerInaktiv > 0, 1, 0)");
            hColorObject.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(1, Color.Yellow, "1", WarenLagerVerwaltungResources.Wareneingang_addHeaderBestellung_Ohne_Lagerbestand));
            hColorList.Add(hColorObject);

            lvAuswahl.setListViewColors(hColorList);
        }

        /// <summary>
        /// Initialisierung des Headers für die offenen Bestellungen eines Lieferanten.
        /// </summary>
        private void addHeaderLieferant()
        {
            // This has the same quantity, stock keeping, price and barcode columns as
            // addHeaderBestellung. Supplier and order number come first and there is no comment
            // column. The ID is 129.
            lvAuswahl.ListViewID = 129;

            List<talteNor.cylatroListViewEx.cylatroListViewExHeader> hListHeader = new List<talteNor.cylatroListViewEx.cylatroListViewExHeader>();
            talteNor.cylatroListViewEx.cylatroListViewExHeader hHeader;

            // The supplier and order number lead because one supplier can have rows from several
            // orders in this list.
            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_Lieferant, "'' AS cLieferant");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(2, 1, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_Bestellnummer, "'' AS cBestellnummer");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(3, 2, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_ArtNr_, "'' AS cArtNr");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(4, 3, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_Name, "'' AS cArtikelbezeichnung");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(5, 4, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_Lieferanten_Art_Nr_, "'' AS cLieferantenArtNr");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(6, 5, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_Lief__Art__Name, "'' AS cLieferantenBezeichnung");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(7, 6, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_Menge_Zulauf, "'' AS nBestellmenge");
            hHeader.RoundHeader = true;
            hHeader.RoundAnzahlStellen = 4;
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(8, 7, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_Bereits_geliefert, "'' AS nBereitsGeliefert");
            hHeader.RoundHeader = true;
            hHeader.RoundAnzahlStellen = 4;
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(9, 8, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_Noch_nicht_übernommen, "0 AS nNichtUebernommen");
            hHeader.RoundHeader = true;
            hHeader.RoundAnzahlStellen = 4;
            hHeader.Size = 150;
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(10, 9, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_Lageführung_aktiv, "'' AS nLagerInaktiv");
            hHeader.ValueMappings.pushValue("0", WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_Ja);
            hHeader.ValueMappings.pushValue("1", WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_Nein);
            hHeader.Size = 150;
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(11, 10, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_HAN, "'' AS cHAN");
            hListHeader.Add(hHeader);

            if (Rechte.Instance.CheckRecht(BenutzerRecht.ArtikelanalyseStammdatenAendern))
            {
                hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(12, 11, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_EK, "'' AS fEKNetto");
                hHeader.RoundAnzahlStellen = 2;
                hHeader.RoundHeader = true;
                hListHeader.Add(hHeader);
            }

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(13, 12, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_Barcode, "'' AS cBarcode");
            hListHeader.Add(hHeader);

            lvAuswahl.setListViewHeader(hListHeader);

            List<talteNor.cylatroListViewEx.cylatroListViewExColor> hColorList = new List<talteNor.cylatroListViewEx.cylatroListViewExColor>();
            talteNor.cylatroListViewEx.cylatroListViewExColor hColorObject;

            // This is the same rule as for a single order: with nothing left to take over the
            // expression gives 1 and the row turns light green.
            hColorObject = new talteNor.cylatroListViewEx.cylatroListViewExColor(1, 4, lvAuswahl.ListViewID, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_Bereits_übernommen, "", "IIF(nNichtUebernommen <= 0.0, 1, 0)");
            hColorObject.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(1, Color.LightGreen, "1", WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_Bereits_übernommen));
            hColorList.Add(hColorObject);

            // Rows for articles without active stock keeping turn yellow, as in the order list.
            hColorObject = new talteNor.cylatroListViewEx.cylatroListViewExColor(2, 1, lvAuswahl.ListViewID, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_Ohne_Lagerbestand, "", "IIF(nLagerInaktiv > 0, 1, 0)");
            hColorObject.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(1, Color.Yellow, "1", WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferant_Ohne_Lagerbestand));
            hColorList.Add(hColorObject);

            lvAuswahl.setListViewColors(hColorList);
        }

        /// <summary>
        /// Initialisierung des Headers für eine Gutschrift.
        /// </summary>
        private void addHeaderGutschrift()
        {
            // ID 131. A credit note list has no supplier article columns and no barcode or comment
            // column.
            lvAuswahl.ListViewID = 131;

            List<talteNor.cylatroListViewEx.cylatroListViewExHeader> hListHeader = new List<talteNor.cylatroListViewEx.cylatroListViewExHeader>();
            talteNor.cylatroListViewEx.cylatroListViewExHeader hHeader;

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0, WarenLagerVerwaltungResources.Wareneingang_addHeaderGutschrift_ArtNr_, "'' AS cArtNr");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(2, 1, WarenLagerVerwaltungResources.Wareneingang_addHeaderGutschrift_Name, "'' AS cArtikelbezeichnung");
            hListHeader.Add(hHeader);

            // The credited quantity stands where the order views show the ordered and delivered
            // amounts.
            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(3, 2, WarenLagerVerwaltungResources.Wareneingang_addHeaderGutschrift_Menge, "'' AS nGutgeschrieben");
            hHeader.RoundHeader = true;
            hHeader.RoundAnzahlStellen = 4;
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(4, 3, WarenLagerVerwaltungResources.Wareneingang_addHeaderGutschrift_Noch_nicht_übernommen, "0 AS nNichtUebernommen");
            hHeader.RoundHeader = true;
            hHeader.RoundAnzahlStellen = 4;
            hHeader.Size = 150;
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(5, 4, WarenLagerVerwaltungResources.Wareneingang_addHeaderGutschrift_Lageführung_aktiv, "'' AS nLagerInaktiv");
            hHeader.ValueMappings.pushValue("0", WarenLagerVerwaltungResources.Wareneingang_addHeaderGutschrift_Ja);
            hHeader.ValueMappings.pushValue("1", WarenLagerVerwaltungResources.Wareneingang_addHeaderGutschrift_Nein);
            hHeader.Size = 150;
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(6, 5, WarenLagerVerwaltungResources.Wareneingang_addHeaderGutschrift_HAN, "'' AS cHAN");
            hListHeader.Add(hHeader);

            if (Rechte.Instance.CheckRecht(BenutzerRecht.ArtikelanalyseStammdatenAendern))
            {
                hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(7, 6, WarenLagerVerwaltungResources.Wareneingang_addHeaderGutschrift_EK, "'' AS fEKNetto");
                hHeader.RoundAnzahlStellen = 2;
                hHeader.RoundHeader = true;
                hListHeader.Add(hHeader);
            }

            // Columns are set before the colour rules, in the same order as in the other methods
            // that use colours.
            lvAuswahl.setListViewHeader(hListHeader);

            List<talteNor.cylatroListViewEx.cylatroListViewExColor> hColorList = new List<talteNor.cylatroListViewEx.cylatroListViewExColor>();
            talteNor.cylatroListViewEx.cylatroListViewExColor hColorObject;

            // A credit note position with nothing left to take over turns light green by the same
            // expression.
            hColorObject = new talteNor.cylatroListViewEx.cylatroListViewExColor(1, 4, lvAuswahl.ListViewID, WarenLagerVerwaltungResources.Wareneingang_addHeaderGutschrift_Bereits_übernommen, "", "IIF(nNichtUebernommen <= 0.0, 1, 0)");
            hColorObject.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(1, Color.LightGreen, "1", WarenLagerVerwaltungResources.Wareneingang_addHeaderGutschrift_Bereits_übernommen));
            hColorList.Add(hColorObject);

            hColorObject = new talteNor.cylatroListViewEx.cylatroListViewExColor(2, 1, lvAuswahl.ListViewID, WarenLagerVerwaltungResources.Wareneingang_addHeaderGutschrift_Ohne_Lagerbestand, "", "IIF(nLagerInaktiv > 0, 1, 0)");
            hColorObject.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(1, Color.Yellow, "1", WarenLagerVerwaltungResources.Wareneingang_addHeaderGutschrift_Ohne_Lagerbestand));
            hColorList.Add(hColorObject);

            lvAuswahl.setListViewColors(hColorList);
        }

        /// <summary>
        /// Initialisierung des Headers für einen Lieferschein.
        /// </summary>
        private void addHeaderLieferschein()
        {
            // ID 262 is shared with addHeaderRetoure, which builds the same columns and colours
            // with its own resource texts.
            lvAuswahl.ListViewID = 262;

            List<talteNor.cylatroListViewEx.cylatroListViewExHeader> hListHeader = new List<talteNor.cylatroListViewEx.cylatroListViewExHeader>();
            talteNor.cylatroListViewEx.cylatroListViewExHeader hHeader;

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferschein_ArtNr_, "'' AS cArtNr");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(2, 1, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferschein_Name, "'' AS cArtikelbezeichnung");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(3, 2, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferschein_Menge, "'' AS nMenge");
            hHeader.RoundHeader = true;
            hHeader.RoundAnzahlStellen = 4;
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(4, 3, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferschein_Noch_nicht_übernommen, "0 AS nNichtUebernommen");
            hHeader.RoundHeader = true;
            hHeader.RoundAnzahlStellen = 4;
            hHeader.Size = 150;
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(5, 4, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferschein_Lageführung_aktiv, "'' AS nLagerInaktiv");
            hHeader.ValueMappings.pushValue("0", WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferschein_Ja);
            hHeader.ValueMappings.pushValue("1", WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferschein_Nein);
            hHeader.Size = 150;
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(6, 5, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferschein_HAN, "'' AS cHAN");
            hListHeader.Add(hHeader);

            if (Rechte.Instance.CheckRecht(BenutzerRecht.ArtikelanalyseStammdatenAendern))
            {
                hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(7, 6, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferschein_EK, "'' AS fEKNetto");
                hHeader.RoundAnzahlStellen = 2;
                hHeader.RoundHeader = true;
                hListHeader.Add(hHeader);
            }

            // These columns are specific to delivery notes: note number, best-before date and
            // batch follow the price column.
            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(8, 7, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferschein_Lieferschein, "'' AS cLieferscheinNummer");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(9, 8, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferschein_MHD, "'' AS dMHD");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(10, 9, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferschein_Charge, "'' AS cCharge");
            hListHeader.Add(hHeader);

            lvAuswahl.setListViewHeader(hListHeader);

            List<talteNor.cylatroListViewEx.cylatroListViewExColor> hColorList = new List<talteNor.cylatroListViewEx.cylatroListViewExColor>();
            talteNor.cylatroListViewEx.cylatroListViewExColor hColorObject;

            hColorObject = new talteNor.cylatroListViewEx.cylatroListViewExColor(1, 4, lvAuswahl.ListViewID, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferschein_Bereits_übernommen, "", "IIF(nNichtUebernommen <= 0.0, 1, 0)");
            hColorObject.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(1, Color.LightGreen, "1", WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferschein_Bereits_übernommen));
            hColorList.Add(hColorObject);

            hColorObject = new talteNor.cylatroListViewEx.cylatroListViewExColor(2, 1, lvAuswahl.ListViewID, WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferschein_Ohne_Lagerbestand, "", "IIF(nLagerInaktiv > 0, 1, 0)");
            hColorObject.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(1, Color.Yellow, "1", WarenLagerVerwaltungResources.Wareneingang_addHeaderLieferschein_Ohne_Lagerbestand));
            hColorList.Add(hColorObject);

            lvAuswahl.setListViewColors(hColorList);
        }

        /// <summary>
        /// Initialisierung des Headers für eine Retoure.
        /// </summary>
        private void addHeaderRetoure()
        {
            // This uses the same ID 262 as the delivery note list, so both sources configure
            // lvAuswahl under one ID.
            lvAuswahl.ListViewID = 262;

            List<talteNor.cylatroListViewEx.cylatroListViewExHeader> hListHeader = new List<talteNor.cylatroListViewEx.cylatroListViewExHeader>();
            talteNor.cylatroListViewEx.cylatroListViewExHeader hHeader;

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0, WarenLagerVerwaltungResources.Wareneingang_addHeaderRetoure_ArtNr_, "'' AS cArtNr");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(2, 1, WarenLagerVerwaltungResources.Wareneingang_addHeaderRetoure_Name, "'' AS cArtikelbezeichnung");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(3, 2, WarenLagerVerwaltungResources.Wareneingang_addHeaderRetoure_Menge, "'' AS nMenge");
            hHeader.RoundHeader = true;
            hHeader.RoundAnzahlStellen = 4;
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(4, 3, WarenLagerVerwaltungResources.Wareneingang_addHeaderRetoure_Noch_nicht_übernommen, "0 AS nNichtUebernommen");
            hHeader.RoundHeader = true;
            hHeader.RoundAnzahlStellen = 4;
            hHeader.Size = 150;
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(5, 4, WarenLagerVerwaltungResources.Wareneingang_addHeaderRetoure_Lageführung_aktiv, "'' AS nLagerInaktiv");
            hHeader.ValueMappings.pushValue("0", WarenLagerVerwaltungResources.Wareneingang_addHeaderRetoure_Ja);
            hHeader.ValueMappings.pushValue("1", WarenLagerVerwaltungResources.Wareneingang_addHeaderRetoure_Nein);
            hHeader.Size = 150;
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(6, 5, WarenLagerVerwaltungResources.Wareneingang_addHeaderRetoure_HAN, "'' AS cHAN");
            hListHeader.Add(hHeader);

            if (Rechte.Instance.CheckRecht(BenutzerRecht.ArtikelanalyseStammdatenAendern))
            {
                hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(7, 6, WarenLagerVerwaltungResources.Wareneingang_addHeaderRetoure_EK, "'' AS fEKNetto");
                hHeader.RoundAnzahlStellen = 2;
                hHeader.RoundHeader = true;
                hListHeader.Add(hHeader);
            }

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(8, 7, WarenLagerVerwaltungResources.Wareneingang_addHeaderRetoure_Lieferschein, "'' AS cLieferscheinNummer");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(9, 8, WarenLagerVerwaltungResources.Wareneingang_addHeaderRetoure_MHD, "'' AS dMHD");
            hListHeader.Add(hHeader);

            hHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(10, 9, WarenLagerVerwaltungResources.Wareneingang_addHeaderRetoure_Charge, "'' AS cCharge");
            hListHeader.Add(hHeader);

            lvAuswahl.setListViewHeader(hListHeader);

            List<talteNor.cylatroListViewEx.cylatroListViewExColor> hColorList = new List<talteNor.cylatroListViewEx.cylatroListViewExColor>();
            talteNor.cylatroListViewEx.cylatroListViewExColor hColorObject;

            hColorObject = new talteNor.cylatroListViewEx.cylatroListViewExColor(1, 4, lvAuswahl.ListViewID, WarenLagerVerwaltungResources.Wareneingang_addHeaderRetoure_Bereits_übernommen, "", "IIF(nNichtUebernommen <= 0.0, 1, 0)");
            hColorObject.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(1, Color.LightGreen, "1", WarenLagerVerwaltungResources.Wareneingang_addHeaderRetoure_Bereits_übernommen));
            hColorList.Add(hColorObject);

            hColorObject = new talteNor.cylatroListViewEx.cylatroListViewExColor(2, 1, lvAuswahl.ListViewID, WarenLagerVerwaltungResources.Wareneingang_addHeaderRetoure_Ohne_Lagerbestand, "", "IIF(nLagerInaktiv > 0, 1, 0)");
            hColorObject.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(1, Color.Yellow, "1", WarenLagerVerwaltungResources.Wareneingang_addHeaderRetoure_Ohne_Lagerbestand));
            hColorList.Add(hColorObject);

            lvAuswahl.setListViewColors(hColorList);
        }

        #region Events

        private void Wareneingang_Shown(object sender, System.EventArgs e)
        {
            // The warehouse box is filled on first display. This must happen before the checks
            // below, since selecting an entry needs the filled list.
            cbLager.init(talteNor.cylatroComboBoxAmazon.cylatroComboBoxSelect.WarenLager);
            // Without a warehouse the box holds only its placeholder, whose value is "0".
            if (cbLager.Items.Count == 0 || ((talteNor.cylatroComboBoxItemAmazon)cbLager.Items[0]).Value == "0")
            {
                // The window closes before any source is loaded or any preset is applied.
                this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(WarenLagerVerwaltungResources.Wareneingang_Wareneingang_Shown_Es_wurden_kein_aktives_Warenlager_gefunden__Bitte_legen_Sie_zuerst_ein_Warenlager_an_);
                Close();
                return;
            }
            // The first warehouse is the default. The loop below changes it only for a positive
            // preset.
            cbLager.SelectedIndex = 0;
            foreach (talteNor.cylatroComboBoxItemAmazon oLager in cbLager.Items)
            {
                // The loop does not stop at a match and compares the values as strings, so preset
                // 3 matches Value "3". If no entry matches, index 0 stays selected.
                if (kVorauswahlWarenlager > 0 && oLager.Value == kVorauswahlWarenlager.ToString())
                {
                    cbLager.SelectedItem = oLager;
                }
            }

            // A credit note handed in by its key opens with its positions; otherwise the receipt
            // starts with an order. Checking the radio button loads the selection.
            if (kGutschrift > 0)
            {
                // Presets are exclusive and are tried in this order: credit note, single article,
                // article list, then the order mode. The credit note number goes into the text box
                // before the radio button is checked, because checking it raises
                // rbGutschrift_CheckedChanged, which calls refreshAuswahl right away.
                tbGutschrift.Text = DB.getScalar("SELECT cGutschriftNr FROM dbo.tgutschrift WHERE kGutschrift = @kGutschrift", new pelriTix("@kGutschrift", kGutschrift));
                rbGutschrift.Checked = true;
                // A credit note with nothing left to book closes the window with the reason.
                validateGutschrift();
                // cErrorMessage is read only right after validateGutschrift. A non-empty text is
                // shown unchanged and the window closes without a selection.
                if (!string.IsNullOrEmpty(cErrorMessage))
                {
                    this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(cErrorMessage);
                    Close();
                    return;
                }
            }
            else if (kArtikel > 0)
            {
                // The free entry loads the article kept in the Tag while the text is its number.
                jallaZa oArtikel = new jallaZa(kArtikel);
                tbArtNr.Tag = oArtikel;
                tbArtNr.Text = oArtikel.cArtNr;
                // The radio button is checked only after Tag and Text are set, so the
                // refreshAuswahl it triggers finds the article already in place.
                rbFreierEingang.Checked = true;
            }
            else if (!string.IsNullOrEmpty(cArtikel))
            {
                // A comma-separated key list such as 12,15,20 goes straight to refreshAuswahl with
                // true, true. Unlike the other paths, no radio button is checked here.
                refreshAuswahl(true, true, cArtikel);
            }
            else
            {
                // This is the default when nothing is preset. Checking it raises
                // rbBestellung_CheckedChanged and with it the first load.
                rbBestellung.Checked = true;
            }
        }

        private void rbBestellung_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the radio button that becomes checked loads its selection.
            if (rbBestellung.Checked)
            {
                // Switching from the order to the free entry raises CheckedChanged on both
                // buttons. This guard keeps it to one load instead of two.
                refreshAuswahl();
            }
        }

        private void rbFreierEingang_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbFreierEingang.Checked)
            {
                refreshAuswahl();
            }
        }

        private void rbGutschrift_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbGutschrift.Checked)
            {
                refreshAuswahl();
            }
        }

        private void rbLieferant_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbLieferant.Checked)
            {
                refreshAuswahl();
            }
        }

        private void tbBestellnummer_Leave(object sender, System.EventArgs e)
        {
            // Leaving a search field reloads the selection with what was typed, so tabbing out
            // works like pressing Enter.
            refreshAuswahl();
        }

        private void tbArtNr_Leave(object sender, System.EventArgs e)
        {
            refreshAuswahl();
        }

        private void tbGutschrift_Leave(object sender, System.EventArgs e)
        {
            refreshAuswahl();
        }

        private void tbLieferant_Leave(object sender, System.EventArgs e)
        {
            refreshAuswahl();
        }

        private void tbLieferscheinNr_Leave(object sender, System.EventArgs e)
        {
            // The delivery note number and delivery date fields pass false, while the search
            // fields use refreshAuswahl's defaults.
            refreshAuswahl(false);
        }

        private void dtpLieferdatum_Leave(object sender, System.EventArgs e)
        {
            refreshAuswahl(false);
        }

        private void tbBestellnummer_KeyPress(object sender, KeyPressEventArgs e)
        {
            refreshAuswahlOnEnter(e);
        }

        private void tbArtNr_KeyPress(object sender, KeyPressEventArgs e)
        {
            refreshAuswahlOnEnter(e);
        }

        private void tbGutschrift_KeyPress(object sender, KeyPressEventArgs e)
        {
            refreshAuswahlOnEnter(e);
        }

        private void tbLieferant_KeyPress(object sender, KeyPressEventArgs e)
        {
            refreshAuswahlOnEnter(e);
        }

        /// <summary>
        /// Enter in einem Suchfeld lädt die Auswahl.
        /// </summary>
        private void refreshAuswahlOnEnter(KeyPressEventArgs e)
        {
            // Only Enter reacts. Other keys are typed into the field as usual.
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Marking the key as handled keeps the text box from processing Enter itself, so
                // only the reload happens.
                e.Handled = true;
                refreshAuswahl();
            }
        }

        /// <summary>
        /// Sucht eine offene Lieferantenbestellung nach dem eingegebenen Teil ihrer Nummer aus (<see cref="LieferantenbestellungNachschlagen"/>).
        /// </summary>
        private void btnBestellungFinden_Click(object sender, System.EventArgs e)
        {
            // The starting search is the typed part of the number, or an empty string while the
            // hint text shows. The using block disposes the dialog after its result is read.
            using (var oSuche = new LieferantenbestellungNachschlagen(sucheAus(tbBestellnummer), 0, true))
            {
                // Both OK and a positive key are required. The field then gets the order's own
                // number (cEigeneBestellnummer), loaded for that key, instead of the fragment the
                // user typed.
                if (oSuche.ShowDialog(this) == System.Windows.Forms.DialogResult.OK && oSuche.LieferantenBestellungPrimaryKey > 0)
                    uebernehmeUndLade(tbBestellnummer, new cylatroLieferantenbestellung(oSuche.LieferantenBestellungPrimaryKey).cEigeneBestellnummer);
            }
        }

        /// <summary>
        /// Sucht eine Gutschrift nach dem eingegebenen Teil ihrer Nummer oder ihres Kunden aus (<see cref="GutschriftNachschlagen"/>).
        /// </summary>
        private void btnGutschriftFinden_Click(object sender, System.EventArgs e)
        {
            using (var oSuche = new GutschriftNachschlagen(sucheAus(tbGutschrift)))
            {
                // Only OK counts. An empty number is ignored by uebernehmeUndLade, so the field
                // keeps its text.
                if (oSuche.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    uebernehmeUndLade(tbGutschrift, oSuche.cGutschriftNr);
            }
        }

        /// <summary>
        /// Sucht einen Lieferanten aus (<see cref="BrowserGen"/> für Lieferanten); seine Firma kommt in das Feld.
        /// </summary>
        private void btnLieferantFinden_Click(object sender, System.EventArgs e)
        {
            // The supplier search text goes in through the ArtNr parameter. MultiSelect false
            // limits the pick to one supplier.
            using (var oBrowser = new BrowserGen(new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Lieferanten) { ArtNr = sucheAus(tbLieferant), MultiSelect = false }))
            {
                // With OK and at least one supplier, the first supplier's company name becomes the
                // text of the supplier field.
                if (oBrowser.ShowDialog(this) == System.Windows.Forms.DialogResult.OK && oBrowser.SelectedLieferanten.Count > 0)
                    uebernehmeUndLade(tbLieferant, oBrowser.SelectedLieferanten[0].cFirma);
            }
        }

        /// <summary>Der eingegebene Suchbegriff des Feldes, leer solange es seinen Hinweistext zeigt.</summary>
        private static string sucheAus(talteNor.cylatroTextBox tbFeld)
        {
            // The text is compared with the box's initialValue, so while the box still shows it,
            // the lookups start with an empty search instead of searching for the hint text.
            return tbFeld.Text == tbFeld.initialValue ? string.Empty : tbFeld.Text;
        }

        /// <summary>
        /// Die gewählte Nummer kommt in das Feld und lädt die Auswahl.
        /// </summary>
        private void uebernehmeUndLade(talteNor.cylatroTextBox tbFeld, string cAuswahl)
        {
            // A null or empty choice changes nothing and does not reload.
            if (string.IsNullOrEmpty(cAuswahl))
                return;
            // The field holds the new choice before refreshAuswahl runs.
            tbFeld.Text = cAuswahl;
            refreshAuswahl();
        }

        private void btnFreierArtikelFinden_Click(object sender, System.EventArgs e)
        {
            using (var oBrowser = new BrowserGen(new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Artikel, true, true, BrowserGen.jallaZaLagerAktiv.Alle, true, true, "", false, false, -1, true)))
            {
                // The browser's dialog result is not checked. Only whether articles were selected
                // afterwards decides.
                oBrowser.ShowDialog(this);
                // Only the first selected article is used, even if the browser returned several.
                if (oBrowser.SelectedArtikel.Count > 0)
                {
                    // refreshAuswahl loads the article kept in the Tag while the text is its number.
                    jallaZa oArtikel = oBrowser.SelectedArtikel[0];
                    tbArtNr.Tag = oArtikel;
                    tbArtNr.Text = oArtikel.cArtNr;
                    refreshAuswahl();
                }
            }
        }

        private void tsmiOpenArtikel_Click(object sender, System.EventArgs e)
        {
            // Both context menus share openMarkiertenArtikel, since rows in the selection list and
            // in the preview both carry kArtikel.
            openMarkiertenArtikel(lvAuswahl);
        }

        private void tsmiOpenArtikelWareneingang_Click(object sender, System.EventArgs e)
        {
            openMarkiertenArtikel(lvWareneingangVorschau);
        }

        /// <summary>
        /// Öffnet den ersten markierten Artikel der Liste in den Artikeldetails.
        /// </summary>
        private void openMarkiertenArtikel(talteNor.cylatroListViewEx.cylatroListViewEx oListView)
        {
            // Only the first marked row counts. A row without kArtikel, or no marked row at all,
            // gives 0.
            int kMarkierterArtikel = oListView.SelectedCYLATROObjects.Count > 0 ? oListView.SelectedCYLATROObjects[0].GetInt32OrDefault("kArtikel", 0) : 0;
            if (kMarkierterArtikel > 0)
            {
                // With a key the article details open and the method returns, so the message below
                // appears only for 0.
                ArtikelDetailsController.Run(kMarkierterArtikel, 0);
                return;
            }

            this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(WarenLagerVerwaltungResources.Wareneingang_openMarkiertenArtikel_);
        }

        private void btnUebernehmen_Click(object sender, System.EventArgs e)
        {
            // This button and the take-over context menu entry call addAuswahl without an
            // argument.
            addAuswahl();
        }

        private void lvAuswahl_DoubleClick(object sender, System.EventArgs e)
        {
            // The double click is the only caller here that passes true to addAuswahl.
            addAuswahl(true);
        }

        private void AlleAuswählenButton_Click(object sender, System.EventArgs e)
        {
            // Every row is marked first, so addAuswahl treats the whole list as marked.
            foreach (ListViewItem item in lvAuswahl.Items)
            {
                item.Selected = true;
            }
            addAuswahl();
        }

        private void cmsVorschau_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only the take-over entry of this menu is handled. Other entries do nothing here.
            if (e.ClickedItem == tsmiAuswahlUebernehmen)
            {
                addAuswahl();
            }
        }

        private void cbHideDeliveredPositions_CheckedChanged(object sender, System.EventArgs e)
        {
            // Toggling the box calls clearAddedPositions whether it is checked or unchecked.
            // checkControls shows the box only for order, supplier and credit note.
            clearAddedPositions();
        }

        private void btnWareneingangVorschauBearbeiten_Click(object sender, System.EventArgs e)
        {
            // The button, a double click, Enter in the preview and the context menu all lead to
            // EditWareneingangPosition.
            EditWareneingangPosition();
        }

        private void lvWareneingangVorschau_DoubleClick(object sender, System.EventArgs e)
        {
            EditWareneingangPosition();
        }

        private void btnWareneingangVorschauEntfernen_Click(object sender, System.EventArgs e)
        {
            entferneVorschauPositionen();
        }

        private void lvWareneingangVorschau_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter edits the marked preview position. Handled stops further processing of the
            // key.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                EditWareneingangPosition();
            }
        }

        private void cmsWareneingangVorschau_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Delete and edit in the context menu call the same methods as the buttons below the
            // preview.
            if (e.ClickedItem == tsmiDelete)
            {
                entferneVorschauPositionen();
            }
            else if (e.ClickedItem == tsmiEdit)
            {
                EditWareneingangPosition();
            }
        }

        /// <summary>
        /// Entfernt die markierten Positionen aus der Wareneingangsvorschau; sie stehen danach wieder in der Auswahl.
        /// </summary>
        private void entferneVorschauPositionen()
        {
            // ToList takes a snapshot of the marked positions so the loop works on a fixed copy.
            // The cast reaches List<cylatroObject>.Remove, which deletes the first equal entry and
            // ignores a position that is not there.
            foreach (cylatroObject position in lvWareneingangVorschau.SelectedCYLATROObjects.ToList())
            {
                ((List<cylatroObject>)lWareneingangVorschau).Remove(position);
            }
            // The preview is redrawn from the reduced list, and refreshAuswahl(false) then updates
            // the selection so the removed positions are offered again.
            lvWareneingangVorschau.setDataObjectList(lWareneingangVorschau, true);
            refreshAuswahl(false);
        }

        private void btnEtikettenDrucken_Click(object sender, System.EventArgs e)
        {
            // The cast to List exposes Count. With no preview positions a message appears.
            // Otherwise each position becomes one label entry, where a quantity of 2.5 gives 3
            // labels and missing fields fall back to 0 or an empty string.
            if (((List<cylatroObject>)lWareneingangVorschau).Count == 0)
            {
                this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(WarenLagerVerwaltungResources.Wareneingang_btnEtikettenDrucken_Click_Keine_Daten_für_den_Etikettendruck_vorhanden_);
                return;
            }
            // The same labels as after booking: one per piece, the quantity rounded up.
            EtikettenausgabeController.Run(lWareneingangVorschau.Select((cylatroObject a) => new EtikettenausgabeEtikett(a.GetInt32OrDefault("kArtikel", 0), a.GetStringOrDefault("cArtNr", string.Empty), (int)System.Math.Ceiling(a.GetDoubleOrDefault("nMenge", 0.0)), a.GetStringOrDefault("cBarcode", string.Empty), string.Empty, a.GetStringOrDefault("cArtikelbezeichnung", string.Empty))));
        }

        private void cylatroDialogFooter1_ClickedOK(object sender, System.EventArgs e)
        {
            // The window closes only when the preview was booked.
            if (verbucheWareneingangVorschau())
            {
                // DialogResult is set before Close so the caller sees OK. When booking returns
                // false, this handler leaves the window open and the preview untouched.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        private void cylatroDialogFooter1_ClickedCancel(object sender, System.EventArgs e)
        {
            // Cancel closes the window without booking anything from the preview.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        #endregion

        /// <summary>
        /// Setzt die Controls auf enabled oder disabled.
        /// </summary>
        private void checkControls()
        {
            // Each chained assignment gives a text box and its find button the same state, taken
            // from one radio button. With the credit note checked, only tbGutschrift and
            // btnGutschriftFinden stay enabled.
            tbBestellnummer.Enabled = btnBestellungFinden.Enabled = rbBestellung.Checked;
            tbArtNr.Enabled = btnFreierArtikelFinden.Enabled = rbFreierEingang.Checked;
            tbGutschrift.Enabled = btnGutschriftFinden.Enabled = rbGutschrift.Checked;
            tbLieferant.Enabled = btnLieferantFinden.Enabled = rbLieferant.Checked;

            // Both check boxes are visible for order, supplier and credit note and hidden for the
            // free entry.
            cbHideDeliveredPositions.Visible = cbEditOnAdd.Visible = rbLieferant.Checked || rbBestellung.Checked || rbGutschrift.Checked;
        }
    }
}
