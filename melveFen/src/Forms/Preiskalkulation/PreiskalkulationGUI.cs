using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Security;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using talteNor;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;
using System.Linq;
using mellaRel;
using mellaRel.StructsAndEnums;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Kundenverwaltung.Core.Contracts;

namespace melveFen.Forms.Preiskalkulation
{
    public partial class PreiskalkulationGUI : privaNix.cylatroDialog, CYLATRO.Wawi.Contracts.ILocalizable
    {
        private int nSubItem;
        private int nListViewItem;
        private bool bAmazonFremdeAngebote;
        private DataTable _dtShop;
        private DataTable oAmazon;
        private DataTable _dtPreisAltKundengruppe;

        /// <summary>Die Staffelpreise, die die Vorschau berechnet hat; das Speichern schreibt sie.</summary>
        private readonly List<cylatroPreisdetail> _preisDetailsForStaffelPreise = new List<cylatroPreisdetail>();

        /// <summary>Ohne Steuersätze (tSteuersatz) lassen sich Brutto- und Nettopreise nicht ineinander rechnen.</summary>
        private readonly Lazy<(bool HasError, int nSteuersaetze)> _steuerermittlung = new Lazy<(bool HasError, int nSteuersaetze)>(() =>
        {
            int nSteuersaetze = Convert.ToInt32(DB.getScalar("SELECT COUNT(*) FROM tSteuersatz", Array.Empty<pelriTix>()));
            return (nSteuersaetze == 0, nSteuersaetze);
        });

        /// <summary>Die Länderbilder der Amazon-Marktplätze nach dem Ende ihres Namens (".de" ...).</summary>
        private System.Collections.Hashtable _htLaender => cbPreisNeuKundengruppe.Laender;

        #region Preisarten

        // Die Preisarten, die die Comboboxen als Value tragen (Endung _0 brutto, _1 netto, wie EK_0 / kShop_1_0).
        internal const string Wawi0PreisMode = "Wawi_0";
        internal const string Wawi1PreisMode = "Wawi_1";
        internal const string WawiAmazon0PreisMode = "WawiAmazon_0";
        internal const string Amazon0PreisMode = "Amazon_0";
        internal const string Ebay0PreisMode = "Ebay_0";
        internal const string UVP0PreisMode = "UVP_0";
        internal const string Sonderpreis0PreisMode = "Sonderpreis_0";
        internal const string Sonderpreis1PreisMode = "Sonderpreis_1";

        #endregion

        #region Texte

        private string AmazonAccountsFehlermeldungDoppelterEintragWirdAusDatenbankAusgelesenError => PreiskalkulationResources.AmazonAccounts_Fehlermeldung_DoppelterEintragWirdAusDatenbankAusgelesen;
        private string CalculateAnFremdAngebot => PreiskalkulationResources.FremdAngebotWerdenBerechntHinweis;
        private string InactiveControllText => PreiskalkulationResources.PreisgrundlageTab_WennAmazonComboboxUnsichtbarText;
        private string InvisibleAmazonComboboxLabelsTriggerText => PreiskalkulationResources.PreisgrundlageTab_WennAmazonComboboxLabelsUnsichtbarText;
        private string InvisibleAmazonComboboxTriggerText => PreiskalkulationResources.PreisgrundlageTab_WennAmazonComboboxUnsichtbarText;
        private string LogbuchArtikelnummerFilterInitalValue => PreiskalkulationResources.LogbuchTab_LogbuchArtikelnummerFilterStandardValue;
        private string LogbuchBetreffHeader => PreiskalkulationResources.LogbuchTab_Logbuch_BetreffHeader;
        private string LogbuchKategorieHeader => PreiskalkulationResources.LogbuchTab_Logbuch_KategorieHeader;
        private string LogbuchPlattformHeader => PreiskalkulationResources.LogbuchTab_Logbuch_PlattformHeader;
        private string LogbuchTabLogbuchEntryBetreffVarkombikalkulationFürArtikel => PreiskalkulationResources.LogbuchTab_LogbuchEintrag_BetreffVarkombikalkulationFürArtikel;
        private string LogbuchZeitpunktHeader => PreiskalkulationResources.LogbuchTab_Logbuch_ZeitpunktHeader;
        private string LogbuchdetailsAlterPreis => PreiskalkulationResources.LogbuchTab_Logbuchdetails_AlterPreisHeader;
        private string LogbuchdetailsAlterPreisName => PreiskalkulationResources.LogbuchTab_Logbuchdetails_AlterPreisNameHeader;
        private string LogbuchdetailsArtikelnummer => PreiskalkulationResources.LogbuchTab_Logbuchdetails_Artikelnummer;
        private string LogbuchdetailsDifferenz => PreiskalkulationResources.LogbuchTab_Logbuchdetails_DifferenzHeader;
        private string LogbuchdetailsName => PreiskalkulationResources.LogbuchTab_Logbuchdetails_NameHeader;
        private string LogbuchdetailsNeuerPreis => PreiskalkulationResources.LogbuchTab_Logbuchdetails_NeuerPreisHeader;
        private string LogbuchdetailsNeuerPreisName => PreiskalkulationResources.LogbuchTab_Logbuchdetails_NeuerPreisNameHeader;
        private string LogbuchdetailsNeuerPreisWaehrung => PreiskalkulationResources.LogbuchTab_Logbuchdetails_NeuerPreisWaehrungHeader;
        private string LogbuchfilterPlattformenDefaultValue => PreiskalkulationResources.LogbuchTab_Logbuchfilter_PlattformenStandardWert;
        private string OnStartupNoValidSteuereinstellungen => PreiskalkulationResources.BeimPreiskalkualtionsstartOhneSteuereinstellungenFehler;
        private string PreigrundlageTabBerechnugsgrundlageVonKundengruppe => PreiskalkulationResources.PreigrundlageTab_Berechnugsgrundlage_VonKundengruppe;
        private string PreisglaettungsTabJedeComboBoxEintragAuf49Oder99 => PreiskalkulationResources.PreisglaettungsTab_JedeComboBox_EintragAuf49Oder99;
        private string PreisglaettungsTabJedeComboBoxEintragAuf50Oder00 => PreiskalkulationResources.PreisglaettungsTab_JedeComboBox_EintragAuf50Oder00;
        private string PreisglaettungsTabJedeComboBoxEintragAufVollenEuro => PreiskalkulationResources.PreisglaettungsTab_JedeComboBox_EintragAufVollenEuro;
        private string PreisglaettungsTabJedeComboBoxEintragNeinPreiseNichtGlätten => PreiskalkulationResources.PreisglaettungsTab_JedeComboBox_EintragNeinPreiseNichtGlätten;
        private string PreisglaettungsTabJedeComboBoxEintragRundenAuf10Cent => PreiskalkulationResources.PreisglaettungsTab_JedeComboBox_EintragRundenAuf10Cent;
        private string PreisglaettungsTabJedeComboBoxEintragRundenAuf5Cent => PreiskalkulationResources.PreisglaettungsTab_JedeComboBox_EintragRundenAuf5Cent;
        private string PreisglaettungsTabJedeComboBoxEintragRundenAuf95Cent => PreiskalkulationResources.PreisglaettungsTab_JedeComboBox_EintragRundenAuf95Cent;
        private string PreisglaettungsTabJedeComboBoxEintragRundenAuf99Cent => PreiskalkulationResources.PreisglaettungsTab_JedeComboBoxEintrag_RundenAuf99Cent;
        private string PreisgrundlageTabBerechungsgrundlageAmazonAccount => PreiskalkulationResources.PreisgrundlageTab_Berechungsgrundlage_AmazonAccount;
        private string PreisgrundlageTabBerrechnungsgrundlageSelectAmazonItem => PreiskalkulationResources.PreisgrundlageTab_Berrechnungsgrundlage_AmazonItemAuswaehlen;
        private string PreisgrundlageTabPreisgrundlageAmazonAccountsComboBoxEintragAlleAccounts => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageAmazonAccountsComboBox_EintragAlleAccounts;
        private string PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragBruttoAmazonVk => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoAmazonVk;
        private string PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragBruttoDurchschnittlicherEk => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoDurchschnittlicherEk;
        private string PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragBruttoDurchschnittlicherEkAllerLieferanten => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoDurchschnittlicherEkAllerLieferanten;
        private string PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragBruttoEbayVk => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoEbayVk;
        private string PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragBruttoGünstigsterEkAllerLieferanten => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoGünstigsterEkAllerLieferanten;
        private string PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragBruttoUVP => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoUVP;
        private string PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragBruttoWawiAmazonVk => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragBruttoWawiAmazonVk;
        private string PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragNettoDurchschnittlicherEk => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragNettoDurchschnittlicherEk;
        private string PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragNettoDurchschnittlicherEkAllerLieferanten => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragNettoDurchschnittlicherEkAllerLieferanten;
        private string PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragNettoGünstigsterEkAllerLieferanten => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragNettoGünstigsterEkAllerLieferanten;
        private string PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragStdBruttoWawiVk => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragStdBruttoWawiVk;
        private string PreisgrundlageTabPreisgrundlageAmazonPreisComboboxEintragStdNettoWawiVk => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageAmazonPreisCombobox_EintragStdNettoWawiVk;
        private string PreisgrundlageTabPreisgrundlageComboboxBruttoAmazonVk => PreiskalkulationResources.PreisgrundlageTab_PreisgundlageCombobox_BruttoAmazonVKEintrag;
        private string PreisgrundlageTabPreisgrundlageComboboxEintragBruttoAmazonVk => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoAmazonVk;
        private string PreisgrundlageTabPreisgrundlageComboboxEintragBruttoDurchschnittlicherEk => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoDurchschnittlicherEk;
        private string PreisgrundlageTabPreisgrundlageComboboxEintragBruttoDurchschnittlicherEkAllerLieferanten => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoDurchschnittlicherEkAllerLieferanten;
        private string PreisgrundlageTabPreisgrundlageComboboxEintragBruttoEbayVk => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoEbayVk;
        private string PreisgrundlageTabPreisgrundlageComboboxEintragBruttoGünstigsterEkAllerLieferanten => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoGünstigsterEkAllerLieferanten;
        private string PreisgrundlageTabPreisgrundlageComboboxEintragBruttoUVP => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageCombobox_EintragBruttoUVP;
        private string PreisgrundlageTabPreisgrundlageComboboxEintragNettoDurchschnittlicherEk => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageCombobox_EintragNettoDurchschnittlicherEk;
        private string PreisgrundlageTabPreisgrundlageComboboxEintragNettoDurchschnittlicherEkAllerLieferanten => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageCombobox_EintragNettoDurchschnittlicherEkAllerLieferanten;
        private string PreisgrundlageTabPreisgrundlageComboboxEintragNettoGünstigsterEkAllerLieferanten => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageCombobox_EintragNettoGünstigsterEkAllerLieferanten;
        private string PreisgrundlageTabPreisgrundlageComboboxEintragStdBruttoWawiVk => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageCombobox_EintragStdBruttoWawiVk;
        private string PreisgrundlageTabPreisgrundlageComboboxEintragStdNettoWawiVk => PreiskalkulationResources.PreisgrundlageTab_PreisgrundlageCombobox_EintragStdNettoWawiVk;
        private string PreisgrundlageTabPresigrundlageMarktplaetzeComboBoxEintragAlleMarktplaetzeEu => PreiskalkulationResources.PreisgrundlageTab_PresigrundlageMarktplaetzeComboBox_EintragAlleMarktplaetzeEu;
        private string PreisgrundlageTabVarkombiArtikelComboboxEintragEbayVk => PreiskalkulationResources.PreisgrundlageTab_VarkombiArtikelCombobox_EintragEbayVk;
        private string PreisgrundlageTabVarkombiArtikelComboboxEintragHaendlerVkNettoBrutto => PreiskalkulationResources.PreisgrundlageTab_VarkombiArtikelComboboxEintrag_HaendlerVkNettoBrutto;
        private string PreisgrundlageTabVarkombiArtikelComboboxEintragUVP => PreiskalkulationResources.PreisgrundlageTab_VarkombiArtikelCombobox_EintragUVP;
        private string PreisgrundlageTabVarkombiArtikelComboboxEintragVkNettoBrutto => PreiskalkulationResources.PreisgrundlageTab_VarkombiArtikelCombobox_EintragVkNettoBrutto;
        private string PreisgrundlageTabZuBerechenderPreisComboboxEintragBruttoAmazonVk => PreiskalkulationResources.PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoAmazonVk;
        private string PreisgrundlageTabZuBerechenderPreisComboboxEintragBruttoAmazonVkImArtikel => PreiskalkulationResources.PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoAmazonVkImArtikel;
        private string PreisgrundlageTabZuBerechenderPreisComboboxEintragBruttoEbayVk => PreiskalkulationResources.PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoEbayVk;
        private string PreisgrundlageTabZuBerechenderPreisComboboxEintragBruttoShop => PreiskalkulationResources.PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoShop;
        private string PreisgrundlageTabZuBerechenderPreisComboboxEintragBruttoSonderpreis => PreiskalkulationResources.PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoSonderpreis;
        private string PreisgrundlageTabZuBerechenderPreisComboboxEintragBruttoUVP => PreiskalkulationResources.PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragBruttoUVP;
        private string PreisgrundlageTabZuBerechenderPreisComboboxEintragNettoShop => PreiskalkulationResources.PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragNettoShop;
        private string PreisgrundlageTabZuBerechenderPreisComboboxEintragNettoSonderpreis => PreiskalkulationResources.PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragNettoSonderpreis;
        private string PreisgrundlageTabZuBerechenderPreisComboboxEintragStdBruttoWawiVk => PreiskalkulationResources.PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragStdBruttoWawiVk;
        private string PreisgrundlageTabZuBerechenderPreisComboboxEintragStdNettoWawiVk => PreiskalkulationResources.PreisgrundlageTab_ZuBerechenderPreisCombobox_EintragStdNettoWawiVk;
        private string PreisgrundlageTabZuBerechnenderAmazonPreisComboboxEintragBruttoAmazonVk => PreiskalkulationResources.PreisgrundlageTab_ZuBerechnenderAmazonPreisCombobox_EintragBruttoAmazonVk;
        private string PreisgrundlageTabZuBerechnenderPreisAmazonEuMarktplatz => PreiskalkulationResources.PreisgrundlageTab_ZuBerechnenderPreis_AmazonEuMarktplatz;
        private string PreisgrundlageTabZuBerechnenderPreisAmazonMarktplatzAusDenSelektiertenAngeboten => PreiskalkulationResources.PreisgrundlageTab_ZuBerechnenderPreis_AmazonMarktplatz_AusDenSelektiertenAngeboten;
        private string PreisgrundlageTabZuBerechnenderPreisGroupboxAmazonMarktplatz => PreiskalkulationResources.PreisgrundlageTab_ZuBerechnenderPreisGroupbox_AmazonMarktplatz;
        private string PreisgrundlageTabZuKalkulierenderPreisAmazonMarktplatzEu => PreiskalkulationResources.PreisgrundlageTab_ZuKalkulierenderPreis_AmazonMarktplatzEu;
        private string PreisgrundlageTabZuKalkulierenderPreisKundengruppeTextAmazonAccount => PreiskalkulationResources.PreisgrundlageTab_ZuKalkulierenderPreis_KundengruppeTextAmazonAccount;
        private string PreisgrundlageTabZuKalkulierenderPreisKundengruppeTextFuerKundengruppe => PreiskalkulationResources.PreisgrundlageTab_ZuKalkulierenderPreis_KundengruppeTextFuerKundengruppe;
        private string PreisgrundlageTabZukalkulierenderPreisAmazonMarktplatzAusDenSelektiertenAngeboten => PreiskalkulationResources.PreisgrundlageTab_ZukalkulierenderPreis_AmazonMarktplatzAusDenSelektiertenAngeboten;
        private string PreiskalkulationSpeichernButtonClicked => PreiskalkulationResources.PreiskalkulationSpeichernButtonClicked;
        private string PreiskalkulationWirdAbgespeichertProgressbar => PreiskalkulationResources.PreiskalkulationWirdAbgespeichertProgressbar;
        private string SelectAmazonInComboBoxWithoutAmazonAccountErrorMessage => PreiskalkulationResources.AmazonInComboBoxAuswaehlen_OhneEinentAmazonAccountHinterlegtZuHaben_ErrorMessage;
        private string SelectNonSonderpreisInPreisgrundlageAndShouldCalculateSonderpreise => PreiskalkulationResources.keinenSonderpreisInPreisgrundlageAusgewaehlt_VersucheSonderpreiseZuBerechnen_ErrorMessage;
        private string SonderpreiseTabPlattformFuerWawiComboBoxEintragAlleShops => PreiskalkulationResources.SonderpreiseTab_PlattformFuerWawiComboBox_EintragAlleShops;
        private string SonderpreiseTabPlattformFuerWawiComboBoxEintragWawi => PreiskalkulationResources.SonderpreiseTab_PlattformFuerWawiComboBox_EintragWawi;
        private string TextboxLageranzahl => PreiskalkulationResources.TextboxLageranzahl_NichtGanzzahlEingeben;
        private string VarkombiVaterIstGuenstigestKindIsCheckedAndVorschauButtonIsClicked => PreiskalkulationResources.VarkombiVaterIstGuenstigestKindIsAusgewaehltUndVorschauButtonWirdGeklickt;
        private string VorschauAlterPreisHeader => PreiskalkulationResources.VorschauTab_AlterPreisHeader;
        private string VorschauArtikelNameHeader => PreiskalkulationResources.VorschauTab_ArtikelNameHeader;
        private string VorschauArtikenummerHeader => PreiskalkulationResources.VorschauTab_ArtikelnummerHeader;
        private string VorschauDifferenzHeader => PreiskalkulationResources.Vorschautab_DifferenzHeader;
        private string VorschauFinishedToolTipForAmazonAngebote => PreiskalkulationResources.VorschauErstelltToolTip_FuerAmazonAngebote;
        private string VorschauFinishedToolTipForArtikel => PreiskalkulationResources.VorschauErstelltToolTip_FuerArtikel;
        private string VorschauGeaenderterPreisHeader => PreiskalkulationResources.VorschauTab_GeanderterPreisHeader;
        private string VorschauNeuerPreisHeader => PreiskalkulationResources.VorschauTab_NeuerPreisHeader;
        private string VorschauPreisgrundlageHeader => PreiskalkulationResources.VorschauTab_PreisgrundlageHeader;
        private string VorschauProgressbarText => PreiskalkulationResources.VorschauProgressbarText;
        private string VorschauStaffelAbHeader => PreiskalkulationResources.VorschauTab_StaffelHeader;
        private string VorschauWaehrungHeader => PreiskalkulationResources.VorschauTab_WaehrungHeader;
        private string VorschauWennAmazonAccountHeader => PreiskalkulationResources.VorschauTab_WennAmazonBerechnetWird_AccountHeader;
        private string VorschauWennAmazonMarktplatzHeader => PreiskalkulationResources.VorschauTab_WennAmazonBerechnetWird_MarktplatzHeader;

        #endregion

        public PreiskalkulationGUI(string cArtikel, string kBenutzer)
        {
            PreiskalkSettings.Init(PreiskalkulationModus.Normal, cArtikel);
            InitializeComponent();
            InitializeLocalizations();
            InitializeControls();
            InitToolTip();
        }

        public void InitializeLocalizations()
        {
            Text = PreiskalkulationResources.FensterTitel;
            HeaderPreiskalkulation.HeaderTitle = PreiskalkulationResources.CylatroHeader_Titel;
            HeaderPreiskalkulation.HeaderDescription = PreiskalkulationResources.CylatroHeader_Beschreibung;
            HeaderPreiskalkulation.HotlinkTitle = PreiskalkulationResources.CylatroHeader_HotlinkTitle;
            tpPrice.Text = PreiskalkulationResources.TabPreisgrundlageTitel;
            tpGlaettung.Text = PreiskalkulationResources.TabPreisglaetungTitle;
            tpSonderpreis.Text = PreiskalkulationResources.TabSonderpreiseTitle;
            tpShop.Text = PreiskalkulationResources.TabStaffelpreiseOnlineshopTitle;
            tpVorschau.Text = PreiskalkulationResources.TabVorschauTitel;
            tpLogbuch.Text = PreiskalkulationResources.TabLogbuch_Text;
            btnLoadModifiers.Text = PreiskalkulationResources.TabPreisgrundlage_PreismodifikatorenGroupBox_PreismodifikatorenLaden;
            btnSaveModifiers.Text = PreiskalkulationResources.TabPreisgrundlage_PreismodifikatorenGroupBox_PreismodifikatorenSpeichern;
            btnResetModifiers.Text = PreiskalkulationResources.TabPreisgrundlage_PreismodifikatorenGroupBox_PreismodifikatorenZurücksetzten;
            gbVarKombiVater.Text = PreiskalkulationResources.TabPreisgrundlage_ArtikelMitVariationskombinationenGroupBoxTitel;
            cbVarKombiVater.Text = PreiskalkulationResources.TabPreisgrundlage_ArtikelMitVariationskombinationenGroupBox_PreisDesGünstigstenKindartikelsInVaterartikelUebernehmenCheckBox;
            cbSonderpreisDeaktivieren.Text = PreiskalkulationResources.TabSonderpreise_BereitsAktiveSonderpreiseVorBerechnungDeaktivierenCheckbox;
            btnSonderpreisVerwaltung.Text = PreiskalkulationResources.TabSonderpreise_SonderpreisverwaltungOeffnen;
        }

        private void CalculateVarkombiVater(List<jallaZa> updatedArtikelList)
        {
            //insert new varkombikalkulationlogentry in DB
            cylatroPreiskalkulationlogbuch logEntry = new cylatroPreiskalkulationlogbuch();
            logEntry.SetValue("cPlattform", PreiskalkSettings.PreiskalkMode.ToString());
            logEntry.SetValue("cKategorie", "VarKombiKalkulation");
            int kLogbuch = logEntry.insertInDB();
            
            Application.DoEvents();
            int numberOfChanges = 0;
            HashSet<long> berechneteVaterArtikel = new HashSet<long>();
            foreach (ListViewItem vorschau_Row in lvVorschau.Items)
            {
                Application.DoEvents();
                
                DBObjekt item = (DBObjekt)vorschau_Row.Tag;

                var sql = "SELECT kArtikel, nIstVater, kVaterArtikel \r\n" +
                          "                                                    FROM tartikel \r\n" +
                          "                                                    WHERE kArtikel = " + Convert.ToInt32(item.get("kArtikel"));
                jallaZa artikel = new jallaZa();
                artikel.fillFromDB(sql, true);
                
                // Artikel VarKombi Vater?
                if (artikel.nIstVater > 0 && berechneteVaterArtikel.Add(artikel.kArtikel))
                {
                    KalkuliereVaterArtikel(artikel.kArtikel, item, kLogbuch);
                    numberOfChanges++;
                    updatedArtikelList.Add(artikel);
                }
                // Artikel VarKombi Kind?
                else if (artikel.kVaterArtikel > 0 && berechneteVaterArtikel.Add(artikel.kVaterArtikel))
                {
                    KalkuliereVaterArtikel(artikel.kVaterArtikel, item, kLogbuch);
                    numberOfChanges++;
                    updatedArtikelList.Add(artikel.VaterArtikel);
                }
            }
            logEntry.SetValue("cBetreff", String.Format(LogbuchTabLogbuchEntryBetreffVarkombikalkulationFürArtikel, numberOfChanges));
            logEntry.updateInDB();
        }

        void ClearArtikelSonderpreis()
        {
            //GET DOUBLE ART NUMMERS
            string sql = @"SELECT kartikel FROM tArtikelsonderpreis
GROUP bY kArtikel
HAVING count(*)>1";
            DataTable dt = prireTec.DB.getDataRows(sql, Array.Empty<pelriTix>());

                foreach (DataRow row in dt.Rows)
                {

                    sql = @"SELECT * 
FROM tArtikelSonderpreis 
WHERE kArtikel = " + Convert.ToInt32(row["kArtikel"]).ToString() + @"
ORDER by nAktiv DESC";

                    jallaZasonderpreisList specialPriceList =
                        new jallaZasonderpreisList();
                    specialPriceList.fillListFromDB(sql, MissingPropertiesMode.Ignore, []);
                    bool active = false;
                    

                    int elementCount = specialPriceList.Count - 1;

                    int i = 0;
                    List<string> zuLoeschedatensaetzeKArtikelSonderpreis = new List<string>();
                    foreach (jallaZasonderpreis sp in specialPriceList)
                    {
                        if (i != elementCount)
                        {


                            if (sp.nAktiv == 1)
                            {
                                active = true;
                            }
                            zuLoeschedatensaetzeKArtikelSonderpreis.Add(sp.kArtikelSonderpreis.ToString());

                            sp.Delete();


                        }
                        else
                        {
                            sp.nAktiv = active ? 1 : 0;
                            sp.updateInDB();
                            //DELETE ALL Prices
                            sql = "DELETE FROM tSonderpreise WHERE kArtikelSonderpreis in ( ";
                            int counterZuLoeschendeKArtikelSonderpreis = 0;
                            foreach (string zuLoeschedatensatz in zuLoeschedatensaetzeKArtikelSonderpreis)
                            {
                                sql += zuLoeschedatensatz;
                                if (counterZuLoeschendeKArtikelSonderpreis != zuLoeschedatensaetzeKArtikelSonderpreis.Count - 1)
                                {
                                    sql += ", ";
                                }

                                counterZuLoeschendeKArtikelSonderpreis++;
                            }

                            sql += " );";

                            prireTec.DB.executeCommandSQL(sql, Array.Empty<pelriTix>());
                        }

                        i++;
                    }
                }            
            
        }


        /// <summary>Wahr, sobald die doppelten Sonderpreise dieses Speicherns bereinigt sind.</summary>
        private bool _bSonderpreiseBereinigt;

        /// <summary>
        /// Schreibt den neuen Preis der Vorschauzeile in den zu berechnenden Preis des Artikels (Preise, die die Wawi netto
        /// führt, rechnet der Steuerfaktor der Zeile um). Wahr, wenn das nicht gelang; die Meldung ist dann gezeigt.
        /// </summary>
        private bool CalculateForWawi(dbArtikel dbArtikel, DBObjekt dBObjekt, double preisGerundet, string preisText, dbPf_amazon_angebot_ext amazonAngebot)
        {
            int kArtikel = dBObjekt.getInt("kArtikel");
            double fSteuerfaktor = double.Parse(dBObjekt.get("fSteuerfaktor"), System.Globalization.CultureInfo.InvariantCulture);
            double fNetto = Math.Round(preisGerundet / fSteuerfaktor, 4, MidpointRounding.AwayFromZero);
            bool bBrutto = PreiskalkulationWAWI.IstBrutto(PreiskalkSettings.cPreisNeu);
            try
            {
                switch (PreiskalkSettings.cPreisNeu)
                {
                    case Wawi0PreisMode:
                    case Wawi1PreisMode:
                        dbArtikel.set("kArtikel", kArtikel);
                        dbArtikel.set("fVKNetto", bBrutto ? fNetto : preisGerundet);
                        dbArtikel.updateInDB();
                        break;
                    case WawiAmazon0PreisMode:
                    case Ebay0PreisMode:
                    case UVP0PreisMode:
                        dbArtikel.set("kArtikel", kArtikel);
                        dbArtikel.set(PreiskalkSettings.cPreisNeu == WawiAmazon0PreisMode ? "fAmazonVK" : PreiskalkSettings.cPreisNeu == Ebay0PreisMode ? "fEbayPreis" : "fUVP", preisGerundet);
                        dbArtikel.updateInDB();
                        break;
                    case Amazon0PreisMode:
                        foreach (DataRow oAngebot in DB.getDataRows("SELECT kAngebot FROM pf_amazon_angebot_ext WHERE cSellerSKU = @cSellerSKU", new pelriTix("@cSellerSKU", dBObjekt.get("cSellerSKU"))).Rows)
                        {
                            amazonAngebot.set("kAngebot", Convert.ToInt32(oAngebot["kAngebot"]));
                            amazonAngebot.set("fPrice", preisGerundet);
                            amazonAngebot.updateInDB();
                        }
                        break;
                    case Sonderpreis0PreisMode:
                    case Sonderpreis1PreisMode:
                        SchreibeSonderpreis(kArtikel, bBrutto ? fNetto : preisGerundet);
                        break;
                    default:
                        // kShop_<kShop>_<0|1>: der Preis ab Menge 0 des Shops, für die gewählte Kundengruppe oder alle.
                        DB.executeCommandSQL("UPDATE tPreisDetail SET fNettoPreis = @fNettoPreis WHERE nAnzahlAb = 0 AND kPreis IN"
                            + " (SELECT kPreis FROM tPreis WHERE kArtikel = @kArtikel AND kShop = @kShop AND (@kKundenGruppe IS NULL OR kKundenGruppe = @kKundenGruppe))",
                            new pelriTix("@fNettoPreis", bBrutto ? fNetto : preisGerundet),
                            new pelriTix("@kArtikel", kArtikel),
                            new pelriTix("@kShop", int.Parse(PreiskalkSettings.cPreisNeuShop)),
                            new pelriTix("@kKundenGruppe", int.TryParse(PreiskalkSettings.cPreisNeuKundengruppe, out int kKundenGruppe) ? (object)kKundenGruppe : DBNull.Value));
                        break;
                }
            }
            catch (Exception ex)
            {
                cylatroProgressbar.close();
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(PreiskalkulationResources.AllgemeinerFehlerFehlermeldung + Environment.NewLine + ex.Message,
                    null, MessageBoxButton.OK, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Error, false);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Schreibt den Sonderpreis des Artikels (tArtikelSonderpreis, aktiv ab dem gewählten Tag, bis zum Tag oder Bestand, wenn
        /// gewählt) und seinen Nettopreis für die gewählte Kundengruppe in den gewählten Shop oder alle (tSonderpreise).
        /// </summary>
        private void SchreibeSonderpreis(int kArtikel, double fNettoPreis)
        {
            if (!_bSonderpreiseBereinigt)
            {
                ClearArtikelSonderpreis();
                _bSonderpreiseBereinigt = true;
            }

            var oSonderpreis = new jallaZasonderpreis();
            if (!oSonderpreis.fillFromDB("SELECT * FROM tArtikelSonderpreis WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", kArtikel)))
            {
                oSonderpreis.set("kArtikel", kArtikel);
            }

            oSonderpreis.nAktiv = 1;
            oSonderpreis.set("dStart", PreiskalkSettings.SonderpreisAb);
            oSonderpreis.set("nIstDatum", PreiskalkSettings.bSonderpreisBis ? 1 : 0);
            oSonderpreis.set("dEnde", PreiskalkSettings.SonderpreisBis);
            oSonderpreis.set("nIstAnzahl", PreiskalkSettings.bSonderpreisLager ? 1 : 0);
            oSonderpreis.set("nAnzahl", PreiskalkSettings.nLageranzahlSonderpreis);
            oSonderpreis.saveInDB();

            List<int> lShops = new List<int>();
            if (PreiskalkSettings.kPlattformSonderpreis == "-1")
            {
                if (_dtShop == null)
                {
                    InitializeShops();
                }

                lShops.Add(0);
                lShops.AddRange(_dtShop.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["kShop"])));
            }
            else
            {
                lShops.Add(int.Parse(PreiskalkSettings.kPlattformSonderpreis));
            }

            int kKundenGruppe = int.Parse(PreiskalkSettings.kKundengruppeSonderpreis);
            foreach (int kShop in lShops)
            {
                var aParameter = new[] { new pelriTix("@kArtikelSonderpreis", oSonderpreis.kArtikelSonderpreis), new pelriTix("@kShop", kShop), new pelriTix("@kKundenGruppe", kKundenGruppe), new pelriTix("@fNettoPreis", fNettoPreis) };
                DB.executeCommandSQL("DELETE FROM tSonderpreise WHERE kArtikelSonderpreis = @kArtikelSonderpreis AND kShop = @kShop AND kKundenGruppe = @kKundenGruppe", aParameter);
                DB.executeCommandSQL("INSERT INTO tSonderpreise (kArtikelSonderpreis, kShop, kKundenGruppe, fNettoPreis) VALUES (@kArtikelSonderpreis, @kShop, @kKundenGruppe, @fNettoPreis)", aParameter);
            }
        }

        /// <summary>Schreibt den neuen Preis in das Amazon-Angebot der Vorschauzeile (Seller-SKU, Account, Marktplatz).</summary>
        private void CalculateForAmazon(string preisText, DBObjekt dBObjekt)
        {
            DB.executeCommandSQL("UPDATE pf_amazon_angebot_ext SET fPrice = @fPrice WHERE cSellerSKU = @cSellerSKU AND kUser = @kUser AND nPlattform = @nPlattform",
                new pelriTix("@fPrice", decimal.Parse(preisText, System.Globalization.CultureInfo.InvariantCulture)),
                new pelriTix("@cSellerSKU", dBObjekt.get("cSellerSKU")),
                new pelriTix("@kUser", dBObjekt.getInt("kUser")),
                new pelriTix("@nPlattform", dBObjekt.getInt("nPlattform")));
        }

        private void InitDisabled(talteNor.cylatroComboBoxAmazon disabledComboBox)
        {
            disabledComboBox.Items.Clear();

            talteNor.cylatroComboBoxItemAmazon item = new talteNor.cylatroComboBoxItemAmazon(
                InactiveControllText,
                0);

            item.KUser = "255";
            item.Plattform = "255";
            item.Kundengruppe = "255";
            
            disabledComboBox.Items.Add(item);
            disabledComboBox.SelectedIndex = 0;
        }

        private void InitializeControls()
        {
            InitDisabled(cbPreisNeuKundengruppe);
            InitDisabled(cbPreisNeuMarktplatz);
            InitDisabled(cbPreisAltKundengruppe);
            InitDisabled(cbMarktplatzAlt);
            if (_steuerermittlung.Value.HasError)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(OnStartupNoValidSteuereinstellungen, null, (MessageBoxButton)MessageBoxBuiltInButton.OK, (CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon)MessageBoxBuiltInIcon.Error, false);
                this.DialogResult = System.Windows.Forms.DialogResult.Abort;
                this.Close();
                return;
            }

            dtpSonderpreisAb.Enabled = false;
            cbSonderpreisPlattform.Enabled = false;
            cbSonderpreisKundengruppe.Enabled = false;
            dtpSonderpreisBis.Enabled = false;
            tbLageranzahl.Enabled = false;
            InitPreis();
            InitPreisGlaettung();

            if (PreiskalkSettings.PreiskalkMode == PreiskalkulationModus.Normal)
            {
                InitSonderpreis();
            }
            else
            {
                tabControl1.TabPages.Remove(tpSonderpreis);
                tabControl1.TabPages.Remove(tpShop);
            }


            preiskalkulationStaffelControl1.DataSource = new PreiskalkulationStaffelpreisModel();

            InitVorschau();

            InitLogbuch();

        }

        private void InitLogbuch()
        {
            lvLogbuch.ListViewID = 17;
            lvLogbuch.SettingsColumnAvailable = SettingsColumn.Inactive;

            lvLogbuch.addSQLPK("tPreiskalkulationLogbuch.kLogbuch");
            lvLogbuch.setSQLFrame(@"#SELECT#
                                    FROM tPreiskalkulationLogbuch
                                    #WHERE# 
                                    #GROUPBY#");
            List<talteNor.cylatroListViewHeader> lvh = new List<talteNor.cylatroListViewHeader>();

            talteNor.cylatroListViewHeader h = new talteNor.cylatroListViewHeader(1, 0, LogbuchPlattformHeader, "tPreiskalkulationLogbuch.cPlattform");
            lvh.Add(h);

            h = new talteNor.cylatroListViewHeader(2, 1, LogbuchKategorieHeader, "tPreiskalkulationLogbuch.cKategorie");
            lvh.Add(h);

            h = new talteNor.cylatroListViewHeader(3, 2, LogbuchBetreffHeader, "tPreiskalkulationLogbuch.cBetreff");
            lvh.Add(h);

            h = new talteNor.cylatroListViewHeader(4, 3, LogbuchZeitpunktHeader, "tPreiskalkulationLogbuch.dZeit");
            h.orderBy = talteNor.OrderBy.SortierungAbsteigend;
            lvh.Add(h);

            lvLogbuch.setListViewHeader(lvh, lvLogbuch.ListViewID);

            lvLogbuch.generateEnabledHeaders();

            lvLogbuch.showHeaders();
            lvLogbuch.refreshData();


            #region Details

            lvDetails.ListViewID = 18;
            lvDetails.SettingsColumnAvailable = SettingsColumn.Inactive;

            lvDetails.addSQLPK("tPreiskalkulationLogbuchDetails.kLogbuchDetails");
            lvDetails.setSQLFrame(@"#SELECT#
                                    FROM tPreiskalkulationLogbuchDetails
                                    #WHERE# 
                                    #GROUPBY#");
            lvh = new List<talteNor.cylatroListViewHeader>();

            h = new talteNor.cylatroListViewHeader(1, 0, LogbuchdetailsArtikelnummer, "tPreiskalkulationLogbuchDetails.cArtNr");
            lvh.Add(h);

            h = new talteNor.cylatroListViewHeader(2, 1, LogbuchdetailsName, "tPreiskalkulationLogbuchDetails.cName");
            lvh.Add(h);

            h = new talteNor.cylatroListViewHeader(3, 2, LogbuchdetailsAlterPreisName, "tPreiskalkulationLogbuchDetails.cPreisAlt");
            lvh.Add(h);

            h = new talteNor.cylatroListViewHeader(4, 3, LogbuchdetailsAlterPreis, "tPreiskalkulationLogbuchDetails.fPreisAlt");
            lvh.Add(h);

            h = new talteNor.cylatroListViewHeader(5, 4, LogbuchdetailsNeuerPreisName, "tPreiskalkulationLogbuchDetails.cPreisNeu");
            lvh.Add(h);

            h = new talteNor.cylatroListViewHeader(6, 5, LogbuchdetailsNeuerPreis, "tPreiskalkulationLogbuchDetails.fPreisNeu");
            lvh.Add(h);

            h = new talteNor.cylatroListViewHeader(7, 6, LogbuchdetailsDifferenz, "tPreiskalkulationLogbuchDetails.cDifferenz");
            lvh.Add(h);

            h = new talteNor.cylatroListViewHeader(8, 7, LogbuchdetailsNeuerPreisWaehrung, "tPreiskalkulationLogbuchDetails.cWaehrung");
            lvh.Add(h);

            lvDetails.setListViewHeader(lvh, lvDetails.ListViewID);

            lvDetails.generateEnabledHeaders();

            lvDetails.showHeaders();

            #endregion
            DataTable dt = DB.getDataRows(@"SELECT cPlattform FROM tPreiskalkulationLogbuch GROUP BY cPlattform",  Array.Empty<pelriTix>());

            List<cylatroFilterComboBoxItem> items = new List<cylatroFilterComboBoxItem>();
            items.Add(new cylatroFilterComboBoxItem(LogbuchfilterPlattformenDefaultValue, "-1"));

            foreach (DataRow r in dt.Rows)
            {
                items.Add(new cylatroFilterComboBoxItem(r[0].ToString(), ""));
                items[items.Count - 1].AddSQLWhere("tPreiskalkulationLogbuch.cPlattform = '" +
                                                    r[0].ToString().Replace("'", "''") + "'");
            }


            foreach (cylatroFilterComboBoxItem item in items)
            {
                cbPlattform.Items.Add(item);
            }

            cbPlattform.SelectedIndex = 0;
            lvLogbuch.addFilter(new cylatroFilter(cbPlattform));

            tbSuche.initialValue = LogbuchArtikelnummerFilterInitalValue;

            cylatroFilter jfFilter = new cylatroFilter("ASIN, ISBN, ArtNr, EAN, Name", "52", tbSuche);

            jfFilter.addWhereSQL("tPreiskalkulationLogbuch.cArtikel");
            jfFilter.addWhereSQL("tPreiskalkulationLogbuch.cArtikel");

            lvLogbuch.addFilter(jfFilter);
        }

        private void lvLogbuch_MouseClick(object sender, MouseEventArgs e)
        {
            List<talteNor.cylatroDataRow> selectedRows = lvLogbuch.getSelectedRows();

            string sql_pk = selectedRows[0].getPK("tPreiskalkulationLogbuch.kLogbuch");
            int.TryParse(sql_pk, out int kLogbuch);

            talteNor.cylatroFilter fil = new talteNor.cylatroFilter("tPreiskalkulationLogbuchDetails.kLogbuch = " + kLogbuch);

            lvDetails.deleteAllFilters();
            lvDetails.addFilter(fil);

            lvDetails.refreshData();
        }

        private void btnFilterLoesen_Click(object sender, EventArgs e)
        {
            cbPlattform.SelectedIndex = 0;
            tbSuche.Text = tbSuche.initialValue;

            lvLogbuch.refreshData();
        }

        private void cbPlattform_SelectedIndexChanged(object sender, EventArgs e)
        {
            lvLogbuch.refreshData();
        }

        private void tbSuche_TextChanged(object sender, EventArgs e)
        {
            lvLogbuch.refreshData();
        }

        private void InitVorschau()
        {
            lvVorschau.ListViewID = 46; // preiskalk
            lvVorschau.UseDatabase = false;
            lvVorschau.SettingsColumnAvailable = SettingsColumn.ForceActive;
            
            lvVorschau.VirtualMode = false;

            List<cylatroListViewHeader> headers = new List<talteNor.cylatroListViewHeader>();

            headers.Add(new cylatroListViewHeader { Name = VorschauArtikenummerHeader, HeaderID = 0, Sortable = false, StdVisible = true });

            if (PreiskalkSettings.PreiskalkMode == PreiskalkulationModus.Amazon)
            {
                headers.Add(new cylatroListViewHeader { Name = VorschauWennAmazonAccountHeader, HeaderID = 8, Sortable = false, StdVisible = true });
                headers.Add(new cylatroListViewHeader { Name = VorschauWennAmazonMarktplatzHeader, HeaderID = 9, Sortable = false, StdVisible = true });
            }

            headers.Add(new cylatroListViewHeader { Name = VorschauArtikelNameHeader, HeaderID = 1, Sortable = false, StdVisible = true });

            headers.Add(new cylatroListViewHeader { Name = VorschauPreisgrundlageHeader, HeaderID = 2, Sortable = false, StdVisible = true });
            headers.Add(new cylatroListViewHeader { Name = VorschauAlterPreisHeader, HeaderID = 3, Sortable = false, StdVisible = true, RoundHeader = true, RoundAnzahlStellen = 2 });

            headers.Add(new cylatroListViewHeader { Name = VorschauGeaenderterPreisHeader, HeaderID = 4, Sortable = false, StdVisible = true });
            headers.Add(new cylatroListViewHeader { Name = VorschauNeuerPreisHeader, HeaderID = 5, Sortable = false, StdVisible = true, RoundHeader = true, RoundAnzahlStellen = 2 });

            headers.Add(new cylatroListViewHeader { Name = VorschauDifferenzHeader, HeaderID = 6, Sortable = false, StdVisible = true });

            headers.Add(new cylatroListViewHeader { Name = VorschauWaehrungHeader, HeaderID = 7, Sortable = false, StdVisible = true });
            
            int i = 10;
            foreach (PreiskalkulationStaffelpreisSelectorModel psm in preiskalkulationStaffelControl1.DataSource.StaffelpreisValues)
            {
                headers.Add(new cylatroListViewHeader { Name = string.Format(VorschauStaffelAbHeader, psm.Ab), HeaderID = i, Sortable = false, StdVisible = true });
                i++;
            }

            lvVorschau.setListViewHeader(headers, 99);
            lvVorschau.generateEnabledHeaders();
            lvVorschau.showHeaders();
            lvVorschau.refreshData();
        }

        private void InitPreisKalkPreisAlt(talteNor.cylatroComboBoxAmazon altePreiseCombobox)
        {

            altePreiseCombobox.Items.Clear();
            talteNor.cylatroComboBoxItemAmazon item = new talteNor.cylatroComboBoxItemAmazon(
                    PreisgrundlageTabPreisgrundlageComboboxEintragStdBruttoWawiVk,
                    0, null, false);
            item.Value = Wawi0PreisMode; item.Herkunft = "Wawi";
            altePreiseCombobox.Items.Add(item);

            item = new talteNor.cylatroComboBoxItemAmazon(
                    PreisgrundlageTabPreisgrundlageComboboxEintragStdNettoWawiVk,
                    1, null, false);
            item.Value = Wawi1PreisMode; item.Herkunft = "Wawi";
            altePreiseCombobox.Items.Add(item);

            item = new talteNor.cylatroComboBoxItemAmazon(
                PreisgrundlageTabPreisgrundlageComboboxEintragBruttoAmazonVk,
                2, null, false);
            item.Value = Amazon0PreisMode; item.Herkunft = "Wawi";
            altePreiseCombobox.Items.Add(item);

            item = new talteNor.cylatroComboBoxItemAmazon(
                    PreisgrundlageTabPreisgrundlageComboboxEintragBruttoEbayVk,
                    3, null, false);
            item.Value = Ebay0PreisMode; item.Herkunft = "Wawi";
            altePreiseCombobox.Items.Add(item);

            item = new talteNor.cylatroComboBoxItemAmazon(
                PreisgrundlageTabPreisgrundlageComboboxEintragBruttoUVP,
                4, null, false);
            item.Value = UVP0PreisMode; item.Herkunft = "Wawi";
            altePreiseCombobox.Items.Add(item);


            item = new talteNor.cylatroComboBoxItemAmazon(
                    PreisgrundlageTabPreisgrundlageComboboxEintragNettoDurchschnittlicherEk,
                    5, null, false);
            item.Value = "EK_1"; item.Herkunft = "Wawi";
            altePreiseCombobox.Items.Add(item);


            item = new talteNor.cylatroComboBoxItemAmazon(
                    PreisgrundlageTabPreisgrundlageComboboxEintragBruttoDurchschnittlicherEk,
                    5, null, false);
            item.Value = "EK_0"; item.Herkunft = "Wawi";
            altePreiseCombobox.Items.Add(item);


            item = new talteNor.cylatroComboBoxItemAmazon(
                    PreisgrundlageTabPreisgrundlageComboboxEintragNettoGünstigsterEkAllerLieferanten,
                    5, null, false);
            item.Value = "EK_Lief_1"; item.Herkunft = "Wawi";
            altePreiseCombobox.Items.Add(item);


            item = new talteNor.cylatroComboBoxItemAmazon(
                    PreisgrundlageTabPreisgrundlageComboboxEintragBruttoGünstigsterEkAllerLieferanten,
                    5, null, false);
            item.Value = "EK_Lief_0"; item.Herkunft = "Wawi";
            altePreiseCombobox.Items.Add(item);


            item = new talteNor.cylatroComboBoxItemAmazon(
                    PreisgrundlageTabPreisgrundlageComboboxEintragNettoDurchschnittlicherEkAllerLieferanten,
                    5, null, false);
            item.Value = "EK_Lief_Durch_1"; item.Herkunft = "Wawi";
            altePreiseCombobox.Items.Add(item);


            item = new talteNor.cylatroComboBoxItemAmazon(
                    PreisgrundlageTabPreisgrundlageComboboxEintragBruttoDurchschnittlicherEkAllerLieferanten,
                    5, null, false);
            item.Value = "EK_Lief_Durch_0"; item.Herkunft = "Wawi";
            altePreiseCombobox.Items.Add(item);
        }

        private void InitPreisKalkPreisNeu(talteNor.cylatroComboBoxAmazon zuBerechnenderPreisComboBox)
        {

            zuBerechnenderPreisComboBox.Items.Clear();
            talteNor.cylatroComboBoxItemAmazon item = new talteNor.cylatroComboBoxItemAmazon(
                    PreisgrundlageTabZuBerechenderPreisComboboxEintragStdBruttoWawiVk,
                    0);
            item.Value = Wawi0PreisMode; item.Herkunft = "Wawi";
            zuBerechnenderPreisComboBox.Items.Add(item);

            item = new talteNor.cylatroComboBoxItemAmazon(
                    PreisgrundlageTabZuBerechenderPreisComboboxEintragStdNettoWawiVk,
                    0);
            item.Value = Wawi1PreisMode; item.Herkunft = "Wawi";
            zuBerechnenderPreisComboBox.Items.Add(item);
            if (_dtShop == null)
            {
                InitializeShops();
            }
            foreach (DataRow r in _dtShop.Rows)
            {
                item = new talteNor.cylatroComboBoxItemAmazon
                    (string.Format(PreisgrundlageTabZuBerechenderPreisComboboxEintragNettoShop, r[0]), 0);
                item.Value = "kShop_" + r[1]?.ToString() + "_1";
                item.Shop = r[1].ToString();
                item.Herkunft = "Wawi";
                zuBerechnenderPreisComboBox.Items.Add(item);
                item = new talteNor.cylatroComboBoxItemAmazon
                    (string.Format(PreisgrundlageTabZuBerechenderPreisComboboxEintragBruttoShop, r[0]), 0);
                item.Value = "kShop_" + r[1]?.ToString() + "_0";
                item.Shop = r[1].ToString();
                item.Herkunft = "Wawi";
                zuBerechnenderPreisComboBox.Items.Add(item);
            }

            item = new talteNor.cylatroComboBoxItemAmazon(
                    PreisgrundlageTabZuBerechenderPreisComboboxEintragBruttoAmazonVkImArtikel,
                    0);
            item.Value = WawiAmazon0PreisMode; item.Herkunft = "Wawi";
            zuBerechnenderPreisComboBox.Items.Add(item);

            item = new talteNor.cylatroComboBoxItemAmazon(
                PreisgrundlageTabZuBerechenderPreisComboboxEintragBruttoAmazonVk,
                0);
            item.Value = Amazon0PreisMode; item.Herkunft = "Wawi";
            zuBerechnenderPreisComboBox.Items.Add(item);

            item = new talteNor.cylatroComboBoxItemAmazon(
                    PreisgrundlageTabZuBerechenderPreisComboboxEintragBruttoEbayVk,
                    0);
            item.Value = Ebay0PreisMode; item.Herkunft = "Wawi";
            zuBerechnenderPreisComboBox.Items.Add(item);

            item = new talteNor.cylatroComboBoxItemAmazon(
                    PreisgrundlageTabZuBerechenderPreisComboboxEintragNettoSonderpreis,
                    0);
            item.Value = Sonderpreis1PreisMode; item.Herkunft = "Wawi";
            zuBerechnenderPreisComboBox.Items.Add(item);

            item = new talteNor.cylatroComboBoxItemAmazon(
                    PreisgrundlageTabZuBerechenderPreisComboboxEintragBruttoSonderpreis,
                    0);
            item.Value = Sonderpreis0PreisMode; item.Herkunft = "Wawi";
            zuBerechnenderPreisComboBox.Items.Add(item);

            item = new talteNor.cylatroComboBoxItemAmazon(
                PreisgrundlageTabZuBerechenderPreisComboboxEintragBruttoUVP,
                0);
            item.Value = UVP0PreisMode; item.Herkunft = "Wawi";
            zuBerechnenderPreisComboBox.Items.Add(item);
        }

        private void InitializeShops()
        {
           _dtShop=DB.getDataRows("select cName, kShop from tShop WHERE tShop.nAktiv = 1 AND tShop.nGesperrt = 0", Array.Empty<pelriTix>()); 
        }

        private void InitPreisKalkVarKombi(talteNor.cylatroComboBoxAmazon varKombiComboBox)
        {
            varKombiComboBox.Items.Clear();
            talteNor.cylatroComboBoxItemAmazon item = new talteNor.cylatroComboBoxItemAmazon(PreisgrundlageTabVarkombiArtikelComboboxEintragVkNettoBrutto, null);
            item.Value = "fVKNetto";
            varKombiComboBox.Items.Add(item);

            item = new talteNor.cylatroComboBoxItemAmazon(PreisgrundlageTabVarkombiArtikelComboboxEintragUVP, null);
            item.Value = "fUVP";
            varKombiComboBox.Items.Add(item);

            item = new talteNor.cylatroComboBoxItemAmazon(PreisgrundlageTabVarkombiArtikelComboboxEintragHaendlerVkNettoBrutto, null);
            item.Value = "fVKHaendlerNetto";
            varKombiComboBox.Items.Add(item);

            item = new talteNor.cylatroComboBoxItemAmazon(PreisgrundlageTabVarkombiArtikelComboboxEintragEbayVk, null);
            item.Value = "fEbayPreis";
            varKombiComboBox.Items.Add(item);

            varKombiComboBox.SelectedIndex = 0;
        }
    }
}
