using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.Forms.Preiskalkulation;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using talteNor;
using talteNor.cylatroListViewEx;
using talteNor.cylatroListViewEx.ComboBoxDataSet;
using mellaRel.StructsAndEnums;
using privaNix;

namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
    public partial class AmazonAngebote : talteNor.cylatroForm.cylatroForm
    {
        #region Felder

        private readonly Dictionary<int, string> dPlattformen = new Dictionary<int, string>();
        private Dictionary<string, Dictionary<int, Dictionary<int, cylatroPf_amazon_angebot>>> dAngebote = new Dictionary<string, Dictionary<int, Dictionary<int, cylatroPf_amazon_angebot>>>();
        private Dictionary<string, Dictionary<int, Dictionary<int, cylatroPf_amazon_angebot_ext>>> dAngeboteExt = new Dictionary<string, Dictionary<int, Dictionary<int, cylatroPf_amazon_angebot_ext>>>();

        #endregion

        #region Konstruktoren

        /// <summary>
        ///     Initialisiert eine neue Instanz der <see cref="AmazonAngebote"/> Klasse.
        /// </summary>
        public AmazonAngebote()
        {
            InitializeComponent();
            this.cmbAccount.Init(ComboBoxSelect.miroDex, true, "pf_amazon_angebot.kUser", "21", null, false, null);
            this.cmbMarktplatz.Init(ComboBoxSelect.tPlattform_Off_VkBruttoMwSt, true, "pf_amazon_angebot.nPlattform", "21", null, false, null);
            int nPlattform;
            foreach (cylatroComboBoxFilterItem oItem in this.cmbMarktplatz.Items)
            {
                nPlattform = 0;
                int.TryParse(oItem.Value, out nPlattform);
                if (!this.dPlattformen.ContainsKey(nPlattform))
                    this.dPlattformen.Add(nPlattform, oItem.Name);
            }

            #region Allgemeines ListViewEx
            this.lvAngebot.ListViewID = 2;
            this.lvAngebot.cylatroObjectType = typeof(cylatroPf_amazon_angebot);
            lvAngebot.addSqlOverfillMember("pf_amazon_angebot.kUser");
            lvAngebot.addSqlOverfillMember("tArtikel.cLagerAktiv");
            lvAngebot.addSqlOverfillMember("tArtikel.cLagerKleinerNull");
            lvAngebot.addSqlOverfillMember("pf_user.nLagerSenden");
            lvAngebot.addSqlOverfillMember("tArtikel.kArtikel");
            lvAngebot.addSqlOverfillMember("pf_amazon_angebot.nChangedQuantity");
            lvAngebot.addSqlOverfillMember("pf_amazon_angebot_ext.nDelete");
            lvAngebot.addSqlOverfillMember("pf_amazon_angebot.nChangedPrice");
            lvAngebot.addSqlOverfillMember("tArtikel.nIstVater");
            this.lvAngebot.SQLFrame = @"#SELECT# 
FROM pf_amazon_angebot
JOIN pf_user ON pf_user.kUser=pf_amazon_angebot.kUser
    AND pf_user.nAktiv = 1
LEFT JOIN tPlattform ON tPlattform.nPlattform=pf_amazon_angebot.nPlattform
LEFT JOIN pf_amazon_angebot_vater ON pf_amazon_angebot.cSellerSKU = pf_amazon_angebot_vater.cSellerSKU
	AND pf_amazon_angebot.kUser = pf_amazon_angebot_vater.kUser 
    AND pf_amazon_angebot_vater.nPlattform=pf_amazon_angebot.nPlattform
LEFT JOIN vStandardArtikel tArtikel ON CASE 
	    WHEN pf_amazon_angebot_vater.cSellerSKUVater IS NOT NULL
	    THEN pf_amazon_angebot_vater.cSellerSKUVater
	    ELSE pf_amazon_angebot.cSellerSKU
        END = tArtikel.cArtNr
    AND tArtikel.cAktiv != 'N' 
LEFT JOIN pf_amazon_angebot_ext ON pf_amazon_angebot.cSellerSKU = pf_amazon_angebot_ext.cSellerSKU
    AND pf_amazon_angebot_ext.kUser = pf_amazon_angebot.kUser AND pf_amazon_angebot_ext.nPlattform=pf_amazon_angebot.nPlattform
LEFT JOIN pf_amazon_angebot_fba ON pf_amazon_angebot_fba.cSellerSKU = pf_amazon_angebot.cSellerSKU
    AND pf_amazon_angebot_fba.kUser = pf_amazon_angebot.kUser
LEFT JOIN vLagerbestandEx ON vLagerbestandEx.kArtikel=tartikel.kArtikel
JOIN tSpracheUsed ON tSpracheUsed.nStandard = 1
LEFT JOIN tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1
#WHERE# 
#GROUPBY#";
            #endregion

            #region ListViewHeader
            var lHeader = new List<cylatroListViewExHeader>
                                           {
                                               new cylatroListViewExHeader(1, 0, "Name", "pf_amazon_angebot.cItemName") { StdOrderBy = OrderBy.SortierungAufsteigend, Size = 270, Sort = 0},
                                               lvAngebot.addSqlOverfillMember(new cylatroListViewExHeader(2, 1, "ArtNr.", "pf_amazon_angebot.cSellerSKU") { Size = 100, Sort = 1 }),
                                               lvAngebot.addSqlOverfillMember(new cylatroListViewExHeader(3, 10, "Account", "pf_user.cName AS pf_user")
                                               { Size = 65, Sort = 10 }),
                                               PushValueMappings(lvAngebot.addSqlOverfillMember(new cylatroListViewExHeader(4, 9, "Marktplatz", "pf_amazon_angebot.nPlattform")
                                               {
                                                   Size = 75,
                                                   Sort = 9
                                               }), this.cmbMarktplatz),
                                               new cylatroListViewExHeader(5, 2, "Preis", "pf_amazon_angebot.fPrice")
                                               { RoundHeader = true, RoundAnzahlStellen = 2, Size = 64 },
                                               new cylatroListViewExHeader(6, 4, "Bestand Amazon", "CASE\r\nWHEN pf_amazon_angebot.cFulfillmentChannel = 'DEFAULT' THEN pf_amazon_angebot.nQuantity\r\nELSE pf_amazon_angebot_fba.nQuantity\r\nEND AS nQuantity")
                                               { Size = 86 },
                                               lvAngebot.addSqlOverfillMember(new cylatroListViewExHeader(7, 5, "Wawi verfügbar - Puffer", "vLagerbestandEx.fVerfuegbarExtern AS Lagerbestand")
                                               { RoundHeader = true, RoundAnzahlStellen = 0, Size = 70 }),
                                               lvAngebot.addSqlOverfillMember(new cylatroListViewExHeader(8, 6, "Max Bestand Neu", "pf_amazon_angebot_ext.nMaxBestand")
                                               { EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Integer, Size = 98 }),
                                               lvAngebot.addSqlOverfillMember(new cylatroListViewExHeader(9, 3, "Preis Neu", "pf_amazon_angebot_ext.fPreis")
                                               { EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Integer, RoundHeader = true, RoundAnzahlStellen = 2, Size = 65 }),
                                               new cylatroListViewExHeader(10, 0, "Gesamtbestand", "vLagerbestandEx.fLagerbestand AS GesamtBestand"){RoundHeader = true, RoundAnzahlStellen =0
                                               ,StdVisible = false},
                                               new cylatroListViewExHeader(11, 7, "Währung", "tPlattform.cWaehrung")
                                               { Size = 38 },
                                               new cylatroListViewExHeader(12, 0, "Name Wawi", "tArtikelBeschreibung.cName")
                                               { StdVisible = false },
                                               new cylatroListViewExHeader(13, 0, "Einheit", "tArtikel.cEinheit")
                                               { StdVisible = false },
                                               new cylatroListViewExHeader(14, 0, "EAN", "tArtikel.cBarcode")
                                               { StdVisible = false },
                                               new cylatroListViewExHeader(15, 0, "Gewicht", "tArtikel.fGewicht")
                                               { RoundHeader = true, RoundAnzahlStellen = 2, StdVisible = false },
                                               new cylatroListViewExHeader(16, 0, "HAN", "tArtikel.cHAN")
                                               { StdVisible = false },
                                               new cylatroListViewExHeader(17, 0, "ISBN", "tArtikel.cISBN")
                                               { StdVisible = false },
                                               new cylatroListViewExHeader(18, 0, "ASIN", "pf_amazon_angebot.cASIN1")
                                               { StdVisible = false },
                                               new cylatroListViewExHeader(19, 0, "Aktiv seit", "pf_amazon_angebot.dOpenDate")
                                               {
                                                   DateFormat = cylatroListViewExHeader.DateTimeFormat.SmallDateTime,
                                                   StdVisible = false
                                               },
                                               new cylatroListViewExHeader(20, 0, "Reserviert", "vLagerbestandEx.fReserviert AS Reserviert")
                                               { StdVisible = false, RoundHeader = true, RoundAnzahlStellen = 0 },
                                               new cylatroListViewExHeader(21, 0, "Std VK Netto", "tartikel.fVKNetto")
                                               { RoundHeader = true, RoundAnzahlStellen = 2, StdVisible = false },
                                               new cylatroListViewExHeader(22, 0, "eBay VK", "tartikel.fEbayPreis")
                                               { RoundHeader = true, RoundAnzahlStellen = 2, StdVisible = false },
                                               new cylatroListViewExHeader(23, 0, "Hersteller", "tartikel.cHersteller")
                                               { StdVisible = false },
                                               new cylatroListViewExHeader(24, 8, "FulfillmentChannel", "pf_amazon_angebot.cFulfillmentChannel")
                                               { Size = 61 },
                                               new cylatroListViewExHeader(25, 0, "Ø EK", "tartikel.fEKNetto")
                                               { RoundHeader = true, RoundAnzahlStellen = 2, StdVisible = false },
                                               new cylatroListViewExHeader(26, 0, "Zustand (FBA)", "pf_amazon_angebot_fba.cConditionType")
                                               { StdVisible = false },
                                               new cylatroListViewExHeader(27, 0, "Zustand Warehouse (FBA)", "pf_amazon_angebot_fba.cWarehouseConditionType")
                                               { StdVisible = false },
                                               new cylatroListViewExHeader(28, 0, "Versandkosten", "pf_amazon_angebot_ext.fVersandkosten")
                                               { EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Integer, ValueMappings = new BetterDictionary<string, string>{{"-1", "wird gelöscht"}}, StdVisible = false, RoundHeader = true, RoundAnzahlStellen = 2 },
                                               new cylatroListViewExHeader(29, 0, "Artikelnummer Wawi", "tArtikel.cArtNr"){ StdVisible = false},
                                               new cylatroListViewExHeader(30, 0, "Bearbeitungszeit", "pf_amazon_angebot_ext.nBearbeitungsZeit"){ EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Integer, StdVisible = false},
                                               new cylatroListViewExHeader(31, 0, "Verfügbarkeitsdatum", "pf_amazon_angebot_ext.dRestockDate"){ EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.DateTimePicker, StdVisible = false, DateFormat = cylatroListViewExHeader.DateTimeFormat.SmallDateTime},
                                               new cylatroListViewExHeader(32, 0, "Sonderpreis Start", "pf_amazon_angebot_ext.dSaleStart")
                                               { DateFormat = cylatroListViewExHeader.DateTimeFormat.SmallDateTime, StdVisible = false},
                                               new cylatroListViewExHeader(33, 0, "Sonderpreis Ende", "pf_amazon_angebot_ext.dSaleEnd")
                                               { DateFormat = cylatroListViewExHeader.DateTimeFormat.SmallDateTime, StdVisible = false},
                                               new cylatroListViewExHeader(34, 0, "Sonderpreis", "pf_amazon_angebot_ext.fSalePrice")
                                               { RoundHeader = true, RoundAnzahlStellen = 2, StdVisible = false},
                                               new cylatroListViewExHeader(35, 0, "Min Preis", "pf_amazon_angebot_ext.fAPAMinPreis"){ RoundHeader = true, RoundAnzahlStellen = 2, EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Integer, StdVisible = false},
                                               new cylatroListViewExHeader(36, 0, "Max Preis", "pf_amazon_angebot_ext.fAPAMaxPreis"){ RoundHeader = true, RoundAnzahlStellen = 2, EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Integer, StdVisible = false},
                                               new cylatroListViewExHeader(37, 0, "Preisabstand", "pf_amazon_angebot_ext.fAPAPreisabstand"){ RoundHeader = true, RoundAnzahlStellen = 2, EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Integer, StdVisible = false},
                                               new cylatroListViewExHeader(38, 0, "APA Nutzen", "pf_amazon_angebot_ext.nAPANutzen")
                                               { StdVisible = false, ValueMappings = new BetterDictionary<string, string>{{"1", "Ja"}, {"0", "Nein"}}, EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Combobox, ComboBoxSelect = ComboBoxSelect.Ja_Nein },
                                               new cylatroListViewExHeader(40, 0, "Art des Preisabstandes", "pf_amazon_angebot_ext.nIstAPAPreisabstandProzentual")
                                               { StdVisible = false, ValueMappings = new BetterDictionary<string, string>{{"null", ""}, {"1", "%"}, {"0", "EUR"}}, EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Combobox, ComboBoxSelect = ComboBoxSelect.EUR_Prozent },
                                               new cylatroListViewExHeader(41, 0, "Preis vom günstigsten Verkäufer", "pf_amazon_angebot_ext.fPreisSeller1")
                                               { RoundHeader = true, RoundAnzahlStellen = 2, StdVisible = false},
                                               new cylatroListViewExHeader(42, 0, "Versandkosten vom günstigsten Verkäufer", "pf_amazon_angebot_ext.fVersandSeller1")
                                               { RoundHeader = true, RoundAnzahlStellen = 2, StdVisible = false},
                                               new cylatroListViewExHeader(44, 0, "Verkaufsdaten vom", "pf_amazon_angebot_ext.dSellerdaten")
                                               { DateFormat = cylatroListViewExHeader.DateTimeFormat.LongDateTime, StdVisible = false},
                                               new cylatroListViewExHeader(45, 0, "Differenz zum günstigsten Preis", "round((pf_amazon_angebot.fPrice - pf_amazon_angebot_ext.fPreisSeller1), 2) AS AbstandPrice")
                                               { RoundHeader = true, RoundAnzahlStellen = 2, StdVisible = false},
                                               new cylatroListViewExHeader(46, 0, "Zustandstext", "pf_amazon_angebot_ext.cConditionNote")
                                               { EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox, StdVisible = false, ValueMappings = new BetterDictionary<string, string>{{"NULL", ""}} },
                                               new cylatroListViewExHeader(48, 0, "Amazon VK", "tartikel.fAmazonVK")
                                               { RoundHeader = true, RoundAnzahlStellen = 2, StdVisible = false},
                                               new cylatroListViewExHeader(49, 0, "Wawi verfügbar", "vLagerbestandEx.fVerfuegbar AS LagerbestandOhnePuffer")
                                               { RoundHeader = true, RoundAnzahlStellen = 0, StdVisible = false},
                                               new cylatroListViewExHeader(50, 0, "FBA FNSKU", "pf_amazon_angebot_fba.cFNSKU")
                                               { StdVisible = false },
                                               new cylatroListViewExHeader(51, 0, "FBA Volumen", "pf_amazon_angebot_fba.fVolume")
                                               { RoundHeader = true, RoundAnzahlStellen = 2, StdVisible = false},
                                               new cylatroListViewExHeader(52, 0, "FBA Verfügbar", "pf_amazon_angebot_fba.nQuantity AS FBAQuantity")
                                               { StdVisible = false},
                                               new cylatroListViewExHeader(53, 0, "FBA Auf Lager", "pf_amazon_angebot_fba.nQtyWarehouse")
                                               { StdVisible = false},
                                               new cylatroListViewExHeader(54, 0, "FBA Unverkäuflich", "pf_amazon_angebot_fba.nQtyUnsellable")
                                               { StdVisible = false},
                                               new cylatroListViewExHeader(55, 0, "FBA Reserviert", "pf_amazon_angebot_fba.nQtyReserved")
                                               { StdVisible = false},
                                               new cylatroListViewExHeader(56, 0, "FBA Inbound Working", "pf_amazon_angebot_fba.nQtyInboundWorking")
                                               { StdVisible = false},
                                               new cylatroListViewExHeader(57, 0, "FBA Inbound Shipped", "pf_amazon_angebot_fba.nQtyInboundShipped")
                                               { StdVisible = false},
                                               new cylatroListViewExHeader(58, 0, "FBA Inbound Receiving", "pf_amazon_angebot_fba.nQtyReceiving")
                                               { StdVisible = false},
                                               new cylatroListViewExHeader(59, 0, "FBA Gesamt", "pf_amazon_angebot_fba.nQtyTotal")
                                               { StdVisible = false},
                                           };
            lvAngebot.addSqlOverfillMember(new cylatroListViewExSQLOverfillMember("pf_amazon_angebot_fba.cWarehouseConditionType", false, false, 27));
            this.lvAngebot.setListViewHeader(lHeader);
            #endregion

            #region Farben
            this.lvAngebot.setListViewColors(new List<cylatroListViewExColor>
                                           {
                                               new cylatroListViewExColor(4, 0, this.lvAngebot.ListViewID, "Artikel nicht in Wawi oder Artikel wird entfernt", @"CASE
                                                    WHEN pf_amazon_angebot_ext.nDelete > 0 THEN pf_amazon_angebot_ext.nDelete
                                                     WHEN tArtikel.kArtikel IS NULL THEN 2
                                                     ELSE -1
                                                END AS col4")
                                                   .addColor(new cylatroListViewExSubColorObject(1, Color.LightSalmon, "1",
                                                                                             "wird beim nächsten Abgleich aus dem Sortiment herausgenommen"))
                                                   .addColor(new cylatroListViewExSubColorObject(2, Color.PeachPuff, "2",
                                                                                             "kein entsprechender Artikel mit dieser ArtNr in Wawi")),
                                               new cylatroListViewExColor(6, 0, this.lvAngebot.ListViewID, "Mehrfachlisting", @"CASE 
		                                            WHEN pf_amazon_angebot_vater.cSellerSKU = pf_amazon_angebot.cSellerSKU   THEN 1
		                                            ELSE 0
                                                END AS col6")
                                                   .addColor(new cylatroListViewExSubColorObject(1, Color.LightSteelBlue, "1",
                                                                                             "Das Angebot ist ein Mehrfachlisting")),
                                               new cylatroListViewExColor(7, 0, this.lvAngebot.ListViewID, "Vaterartikel", "tArtikel.nIstVater AS col7")
                                                   .addColor(new cylatroListViewExSubColorObject(1, Color.LightSteelBlue, "1",
                                                                                             "Vaterartikel")), 
                                               new cylatroListViewExColor(1, 7, this.lvAngebot.ListViewID, "Verfügbarkeit", @"CASE
                                                     WHEN tArtikel.cLagerAktiv = 'N' OR tArtikel.cLagerKleinerNull = 'Y' THEN 1
                                                     WHEN pf_amazon_angebot.nQuantity < vLagerbestandEx.fVerfuegbar THEN 2
                                                     WHEN pf_amazon_angebot.nQuantity > vLagerbestandEx.fVerfuegbar THEN 3
                                                     ELSE -1
                                                END AS col1")
                                                   .addColor(new cylatroListViewExSubColorObject(1, Color.Yellow, "1",
                                                                                             "Wird nicht mit Lagerbestand gearbeitet Lagerbestand darf < 0 werden"))
                                                   .addColor(new cylatroListViewExSubColorObject(2, Color.LightGreen, "2",
                                                                                             "Wawi Verfügbar > Amazon Bestand"))
                                                   .addColor(new cylatroListViewExSubColorObject(3, Color.OrangeRed, "3",
                                                                                             "Wawi Verfügbar < Amazon Bestand")),
                                               new cylatroListViewExColor(2, 5,this.lvAngebot.ListViewID, "Editierbare Spalte", @"CASE
                                                     WHEN pf_amazon_angebot_ext.fPreis IS NOT NULL AND pf_amazon_angebot_ext.fPreis > 0 THEN 1
                                                     ELSE 0
                                                END AS col2")
                                                   .addColor(new cylatroListViewExSubColorObject(1, Color.LightSkyBlue, "1",
                                                                                             "Preis wird beim nächsten Abgleich an Amazon geschickt")),
                                               new cylatroListViewExColor(3, 6,this.lvAngebot.ListViewID, "Bestand", @"CASE
                                                        WHEN pf_user.nLagerSenden != 1 THEN -1
                                                        WHEN pf_amazon_angebot.cFulfillmentChannel != 'DEFAULT' AND pf_amazon_angebot_fba.cWarehouseConditionType != 'UNSELLABLE'  THEN 1                                                        
                                                        WHEN pf_amazon_angebot.cFulfillmentChannel != 'DEFAULT' AND pf_amazon_angebot_fba.cWarehouseConditionType = 'UNSELLABLE'  THEN 4                                                        
                                                            
                                                        WHEN
                                                            (vLagerbestandEx.fVerfuegbarExtern >= 0 OR vLagerbestandEx.fVerfuegbarExtern < 0 AND pf_amazon_angebot.nQuantity > 0) AND (pf_amazon_angebot_ext.nMaxBestand IS NULL OR (vLagerbestandEx.fVerfuegbarExtern < pf_amazon_angebot_ext.nMaxBestand AND tArtikel.cLagerAktiv='Y' AND tArtikel.cLagerKleinerNull='N')) AND vLagerbestandEx.fVerfuegbarExtern != pf_amazon_angebot.nQuantity
                                                            OR
                                                            (pf_amazon_angebot_ext.nMaxBestand >= 0 AND (pf_amazon_angebot_ext.nMaxBestand <= vLagerbestandEx.fVerfuegbarExtern OR tArtikel.cLagerAktiv='N' OR tArtikel.cLagerKleinerNull='Y') AND pf_amazon_angebot_ext.nMaxBestand != pf_amazon_angebot.nQuantity)
                                                            OR
                                                            (tartikel.kArtikel IS NULL AND pf_amazon_angebot_ext.nMaxBestand != pf_amazon_angebot.nQuantity)
                                                        THEN 2
                                                        WHEN nChangedQuantity=1 THEN 3                                                       
                                                     ELSE -1
                                                END AS col3")
                                                   .addColor(new cylatroListViewExSubColorObject(1, Color.Gold, "3",
                                                                        "Bestand vor kurzem geändert, noch keine neue Lagerdatei eingelesen"))
                                                   .addColor(new cylatroListViewExSubColorObject(2, Color.LightSkyBlue, "2",
                                                                                             "Bestand wird beim nächsten Abgleich an Amazon geschickt"))
                                                   .addColor(new cylatroListViewExSubColorObject(3, Color.LightGreen, "1",
                                                                                             "FBA Artikel"))
                                                    .addColor(new cylatroListViewExSubColorObject(4, Color.Red, "4",
                                                                                             "FBA Artikel unverkäuflich")),
                                               new cylatroListViewExColor(5, 5, this.lvAngebot.ListViewID, "Geänderter Preis ohne Bestätigung", @"nChangedPrice AS col5")
                                                   .addColor(new cylatroListViewExSubColorObject(1, Color.Gold, "1",
                                                                        "Preisänderung wurde verschickt, noch keine neuen Inventardaten eingelesen")),
                                           });
            #endregion

            #region Filter
            var lLagerbestandItems = new List<cylatroFilterComboBoxItem>
                                                {
                                                    new cylatroFilterComboBoxItem("Alle Bestände", "-1"),
                                                    new cylatroFilterComboBoxItem("Wawi verfügbar > Bestand Amazon", "").AddSQLWhere("ISNULL(vLagerbestandEx.fVerfuegbar, 0) > pf_amazon_angebot.nQuantity"),
                                                    new cylatroFilterComboBoxItem("Wawi verfügbar < Bestand Amazon", "").AddSQLWhere("ISNULL(vLagerbestandEx.fVerfuegbar, 0) < pf_amazon_angebot.nQuantity"),
                                                    new cylatroFilterComboBoxItem("Bestand Amazon = 0", "").AddSQLWhere("((pf_amazon_angebot.nQuantity=0 AND pf_amazon_angebot.cFulfillmentChannel='DEFAULT') OR (pf_amazon_angebot_fba.nQuantity=0 AND pf_amazon_angebot.cFulfillmentChannel!='DEFAULT'))"),
                                                    new cylatroFilterComboBoxItem("Bestand Amazon > 0", "").AddSQLWhere("((pf_amazon_angebot.nQuantity>0 AND pf_amazon_angebot.cFulfillmentChannel='DEFAULT') OR (pf_amazon_angebot_fba.nQuantity>0 AND pf_amazon_angebot.cFulfillmentChannel!='DEFAULT'))"),
                                                    new cylatroFilterComboBoxItem("Nur FBA Angebote", "").AddSQLWhere("pf_amazon_angebot.cFulfillmentChannel!='DEFAULT'"),
                                                    new cylatroFilterComboBoxItem("Nur Nicht-FBA Angebote", "").AddSQLWhere("pf_amazon_angebot.cFulfillmentChannel='DEFAULT'"),
                                                    new cylatroFilterComboBoxItem("Max Bestand unbeschränkt", "").AddSQLWhere("pf_amazon_angebot_ext.nMaxBestand IS NULL"),
                                                    new cylatroFilterComboBoxItem("Max Bestand beschränkt", "").AddSQLWhere("pf_amazon_angebot_ext.nMaxBestand IS NOT NULL"),
                                                    new cylatroFilterComboBoxItem("Artikel nicht in Wawi vorhanden", "").AddSQLWhere("tArtikel.kArtikel IS NULL"),
                                                    new cylatroFilterComboBoxItem("--- Autom. Preisanpassung (APA) ---", ""),
                                                    new cylatroFilterComboBoxItem("APA: Angebote mit APA", "").AddSQLWhere("pf_amazon_angebot_ext.nAPANutzen = 1"),
                                                    new cylatroFilterComboBoxItem("APA: Angebote ohne APA", "").AddSQLWhere("pf_amazon_angebot_ext.nAPANutzen = 0"),
                                                    new cylatroFilterComboBoxItem("APA: Min/Max Preis nicht gesetzt", "").AddSQLWhere("pf_amazon_angebot_ext.fAPAMinPreis = 0 OR pf_amazon_angebot_ext.fAPAMaxPreis = 0"),
                                                    new cylatroFilterComboBoxItem("APA: Angebote mit APA ohne Min/Max Preis", "").AddSQLWhere("pf_amazon_angebot_ext.nAPANutzen = 1 AND (pf_amazon_angebot_ext.fAPAMinPreis = 0 OR pf_amazon_angebot_ext.fAPAMaxPreis = 0)"),
                                                    new cylatroFilterComboBoxItem("APA: Günstigster Anbieter", "").AddSQLWhere("pf_amazon_angebot_ext.nAPANutzen = 1 AND pf_amazon_angebot_ext.fPreisSeller1 > 0 AND pf_amazon_angebot_ext.fPreisSeller1 >= pf_amazon_angebot.fPrice"),
                                                    new cylatroFilterComboBoxItem("APA: Nicht günstigster Anbieter", "").AddSQLWhere("pf_amazon_angebot_ext.nAPANutzen = 1 AND pf_amazon_angebot_ext.fPreisSeller1 > 0 AND pf_amazon_angebot_ext.fPreisSeller1 < pf_amazon_angebot.fPrice"),
                                                    new cylatroFilterComboBoxItem("APA: Verkaufspreis = Max Preis", "").AddSQLWhere("pf_amazon_angebot_ext.fAPAMaxPreis > 0 AND pf_amazon_angebot_ext.fAPAMaxPreis = pf_amazon_angebot.fPrice")
                                                };
            foreach (var oFilterItem in lLagerbestandItems)
            {
                this.cmbLagerbestand.Items.Add(oFilterItem);
            }
            this.cmbLagerbestand.SelectedIndex = 0;

            this.lvAngebot.setFilters(new List<cylatroListViewExFilter>
                                            {
                                                new cylatroListViewExFilter("Account", "pf_amazon_angebot.kUser", "kUser", this.cmbAccount),
                                                new cylatroListViewExFilter("Marktplatz", "pf_amazon_angebot.nPlattform", "nPlattform", this.cmbMarktplatz),
                                                new cylatroListViewExFilter("Lagerbestand", this.cmbLagerbestand){DataBaseMode = true},
                                                new cylatroListViewExFilter("Suche", this.tbSuche){Operation = cylatroListViewExFilterOperation.LIKE}.addWhereSQL("pf_amazon_angebot.cASIN1").addWhereSQL("pf_amazon_angebot.cItemName").addWhereSQL("pf_amazon_angebot.cSellerSKU").addWhereSQL("tartikel.cBarcode").addWhereSQL("tartikel.cISBN").addWhereSQL("tArtikelBeschreibung.cName").addWhereSQL("tartikel.cHAN").addWhereSQL("tartikel.cUPC"),
                                            });
            #endregion

            #region Summenzeile
            this.lvAngebot.SummaryControl = this.lblSummary;
            this.lvAngebot.setListViewSummaries(new List<cylatroListViewExSummary>()
                                                {
                                                    new cylatroListViewExSummary(1, "Anzahl Angebote", true).setSQLHandler("pf_amazon_angebot.cSellerSKU", "count(*)"),
                                                    new cylatroListViewExSummary(2, "VK gesamt", true){RoundStellen = 4, Round = true}.setSQLHandler("CASE \r\nWHEN pf_amazon_angebot.nQuantity > 0 THEN pf_amazon_angebot.nQuantity\r\nWHEN pf_amazon_angebot_fba.nQuantity > 0 THEN pf_amazon_angebot_fba.nQuantity\r\nELSE 0 \r\nEND as nQuantity, pf_amazon_angebot.fPrice", "round(sum(nQuantity * fPrice),2)"),
                                               });
            #endregion

            this.btnFilterLoesen.Select();

            if (this.cmbAccount.Items.Count == 1)
            {
                this.LockGUI();
            }
        }

        #endregion

        #region ApplicationLogic
        public void RefreshData()
        {
            this.dAngebote = new Dictionary<string, Dictionary<int, Dictionary<int, cylatroPf_amazon_angebot>>>();
            this.dAngeboteExt = new Dictionary<string, Dictionary<int, Dictionary<int, cylatroPf_amazon_angebot_ext>>>();
            this.lvAngebot.ClearDataSet();
            this.lvAngebot.refreshData(false);
        }

        /// <summary>
        /// Überträgt die Einträge einer Combobox in die Wertzuordnung eines Headers.
        /// </summary>
        private static cylatroListViewExHeader PushValueMappings(cylatroListViewExHeader oHeader, ComboBox oComboBox)
        {
            foreach (cylatroComboBoxFilterItem oItem in oComboBox.Items)
            {
                oHeader.ValueMappings.pushValue(oItem.Value, oItem.Name);
            }
            return oHeader;
        }
        
        private void LockGUI()
        {
            this.tbSuche.Enabled = this.btnFilterLoesen.Enabled = this.cmbAccount.Enabled = this.cmbLagerbestand.Enabled 
                = this.cmbMarktplatz.Enabled = this.btnAPARules.Enabled = this.btnActivateAPA.Enabled = this.btnDeactivateAPA.Enabled 
                = this.btnAngebotdetails.Enabled = this.btnAngebotAufrufen.Enabled = this.btnAusSortimentEntfernen.Enabled 
                = this.btnPreiskalkulation.Enabled = this.btnAufAnderenMarktplaetzenEinstellen.Enabled = this.btnCreateWawiArtikel.Enabled = false;
        }

        /// <summary>
        /// Gibt eine <see cref="cylatroPf_amazon_angebot"/> Instanz für bestimmte Schlüssel zurück. Diese werden Dynamisch 
        /// mit Daten aus der Datenbank befüllt.
        /// </summary>
        /// <param name="cSellerSKU">Der Artikelschlüssel der Instanz.</param>
        /// <param name="kUser">Der Useraccountschlüssel der Instanz.</param>
        /// <param name="nPlattform">Der Marktplatzschlüssel der Instanz.</param>
        /// <returns>Gibt eine <see cref="cylatroPf_amazon_angebot"/> Instanz für bestimmte Schlüssel zurück.</returns>
        private cylatroPf_amazon_angebot GetAngebot(string cSellerSKU, int kUser, int nPlattform)
        {
            if (this.dAngebote.ContainsKey(cSellerSKU))
            {
                Dictionary<int, Dictionary<int, cylatroPf_amazon_angebot>> dUser = this.dAngebote[cSellerSKU];
                if (dUser.ContainsKey(kUser))
                {
                    Dictionary<int, cylatroPf_amazon_angebot> dMarktplatz = dUser[kUser];
                    if (dMarktplatz.ContainsKey(nPlattform))
                    {
                        return dMarktplatz[nPlattform];
                    }
                }
            }
            cylatroPf_amazon_angebot oAngebot = new cylatroPf_amazon_angebot();
            string cSelect = @"SELECT *
FROM pf_amazon_angebot
WHERE cSellerSKU = @cSellerSKU
AND kUser = @kUser
AND nPlattform = @nPlattform";
            oAngebot.fillFromDB(cSelect, true, new pelriTix[]
            {
                new pelriTix("@cSellerSKU", cSellerSKU),
                new pelriTix("@kUser", kUser),
                new pelriTix("@nPlattform", nPlattform)
            });
            return oAngebot;
        }

        /// <summary>
        /// Schreibt eine <see cref="cylatroPf_amazon_angebot"/> Instanz in den Desktop und optional in die Datenbank. Die Dictionary prüfen vor dem schreiben, ob bereits ein Angebot vorhanden ist,
        /// falls die Dictionary ein Angebot enthalten, wird diese Instanz überschrieben. 
        /// </summary>
        /// <param name="oAngebot">Die <see cref="cylatroPf_amazon_angebot"/> Instanz das gesetzt werden soll.</param>
        /// <param name="bSpeichern">True für Datenbankauktualisierung, False für Desktopaktualisierung</param>
        private void SetAngebot(cylatroPf_amazon_angebot oAngebot, bool bSpeichern = true)
        {
            if (!this.dAngebote.ContainsKey(oAngebot.cSellerSKU))
            {
                this.dAngebote.Add(oAngebot.cSellerSKU, new Dictionary<int, Dictionary<int, cylatroPf_amazon_angebot>>());
            }
            var dUser = this.dAngebote[oAngebot.cSellerSKU];
            if (!dUser.ContainsKey(oAngebot.kUser))
            {
                dUser.Add(oAngebot.kUser, new Dictionary<int, cylatroPf_amazon_angebot>());
            }
            var dMarktplatz = dUser[oAngebot.kUser];
            if (bSpeichern)
            {
                if (oAngebot.FilledFromDB)
                {
                    oAngebot.updateInDB();
                }
                else
                {
                    oAngebot.insertInDB();
                }
            }
            if (dMarktplatz.ContainsKey(oAngebot.nPlattform))
            {
                dMarktplatz[oAngebot.nPlattform] = oAngebot;
            }
            else
            {
                dMarktplatz.Add(oAngebot.nPlattform, oAngebot);
            }
            if (this.dAngebote.Count > 5000)
                this.dAngebote.Clear();
        }


        /// <summary>
        /// Gibt eine <see cref="cylatroPf_amazon_angebot_ext"/> Instanz für bestimmte Schlüssel zurück. Diese werden Dynamisch 
        /// mit Daten aus der Datenbank befüllt und Im Desktop fehlende Daten werden hinzugefügt.
        /// </summary>
        /// <param name="cSellerSKU">Der Artikelschlüssel der Instanz.</param>
        /// <param name="kUser">Der Useraccountschlüssel der Instanz.</param>
        /// <param name="nPlattform">Der Marktplatzschlüssel der Instanz.</param>
        /// <returns>Gibt eine <see cref="cylatroPf_amazon_angebot_ext"/> Instanz für bestimmte Schlüssel zurück.</returns>
        private cylatroPf_amazon_angebot_ext GetAngebotExt(string cSellerSKU, int kUser, int nPlattform)
        {
            return GetAngebotExtStatic(cSellerSKU, kUser, nPlattform, dAngeboteExt);
        }

        /// <summary>
        /// Gibt eine <see cref="cylatroPf_amazon_angebot_ext"/> Instanz für bestimmte Schlüssel zurück. Diese werden Dynamisch 
        /// mit Daten aus der Datenbank befüllt und Im Desktop fehlende Daten werden hinzugefügt.
        /// </summary>
        /// <param name="cSellerSKU">Der Artikelschlüssel der Instanz.</param>
        /// <param name="kUser">Der Useraccountschlüssel der Instanz.</param>
        /// <param name="nPlattform">Der Marktplatzschlüssel der Instanz.</param>
        /// <param name="dAngeboteExt">Zwischenspeicher der Angebote</param>
        /// <returns>Gibt eine <see cref="cylatroPf_amazon_angebot_ext"/> Instanz für bestimmte Schlüssel zurück.</returns>
        private static cylatroPf_amazon_angebot_ext GetAngebotExtStatic(string cSellerSKU, int kUser, int nPlattform, Dictionary<string, Dictionary<int, Dictionary<int, cylatroPf_amazon_angebot_ext>>> dAngeboteExt)
        {
            if (dAngeboteExt.ContainsKey(cSellerSKU))
            {
                Dictionary<int, Dictionary<int, cylatroPf_amazon_angebot_ext>> dUser = dAngeboteExt[cSellerSKU];
                if (dUser.ContainsKey(kUser))
                {
                    Dictionary<int, cylatroPf_amazon_angebot_ext> dMarktplatz = dUser[kUser];
                    if (dMarktplatz.ContainsKey(nPlattform))
                    {
                        return dMarktplatz[nPlattform];
                    }
                }
            }
            cylatroPf_amazon_angebot_ext oAngebot = new cylatroPf_amazon_angebot_ext();
            string cSelect = @"SELECT *
FROM pf_amazon_angebot_ext
WHERE cSellerSKU = @cSellerSKU
AND kUser = @kUser
AND nPlattform = @nPlattform";
            oAngebot.fillFromDB(cSelect, true, new pelriTix[]
            {
                new pelriTix("@cSellerSKU", cSellerSKU),
                new pelriTix("@kUser", kUser),
                new pelriTix("@nPlattform", nPlattform)
            });

            if (!oAngebot.FilledFromDB)
            {
                oAngebot.cSellerSKU = cSellerSKU;
                oAngebot.kUser = kUser;
                oAngebot.nPlattform = nPlattform;
            }

            return oAngebot;
        }

        /// <summary>
        /// Schreibt eine <see cref="cylatroPf_amazon_angebot_ext"/> Instanz in den Desktop und optional in die Datenbank. Die Dictionary prüfen vor dem schreiben, ob bereits ein Angebot vorhanden ist,
        /// falls die Dictionary ein Angebot enthalten, wird diese Instanz überschrieben. 
        /// </summary>
        /// <param name="oAngebotExt">Die <see cref="cylatroPf_amazon_angebot_ext"/> Instanz das gesetzt werden soll.</param>
        /// <param name="bSpeichern">True für Datenbankauktualisierung, False für Desktopaktualisierung</param>
        private void SetAngebotExt(cylatroPf_amazon_angebot_ext oAngebotExt, bool bSpeichern = true)
        {
            if (!this.dAngeboteExt.ContainsKey(oAngebotExt.cSellerSKU))
            {
                this.dAngeboteExt.Add(oAngebotExt.cSellerSKU, new Dictionary<int, Dictionary<int, cylatroPf_amazon_angebot_ext>>());
            }
            var dUser = this.dAngeboteExt[oAngebotExt.cSellerSKU];
            if (!dUser.ContainsKey(oAngebotExt.kUser))
            {
                dUser.Add(oAngebotExt.kUser, new Dictionary<int, cylatroPf_amazon_angebot_ext>());
            }
            var dMarktplatz = dUser[oAngebotExt.kUser];
            if (bSpeichern)
            {
                if (oAngebotExt.FilledFromDB)
                {
                    oAngebotExt.updateInDB();
                }
                else
                {
                    oAngebotExt.insertInDB();
                }
            }
            if (dMarktplatz.ContainsKey(oAngebotExt.nPlattform))
            {
                dMarktplatz[oAngebotExt.nPlattform] = oAngebotExt;
            }
            else
            {
                dMarktplatz.Add(oAngebotExt.nPlattform, oAngebotExt);
            }
            if (this.dAngeboteExt.Count > 5000)
                this.dAngeboteExt.Clear();

        }

        /// <summary>
        /// Setzt das "Löschen-Flag" der markierten Angebote zurück
        /// </summary>
        private void RemoveDelete()
        {
            if (this.lvAngebot.SelectedIndices.Count > 0)
            {
                string cMessage = "";
                if (this.lvAngebot.SelectedIndices.Count == 1)
                {
                    cMessage = "Soll das Löschen dieses Angebotes wirklich rückgängig gemacht werden?";
                }
                else
                {
                    cMessage = "Soll das Löschen dieser Angebote wirklich rückgängig gemacht werden?";
                }
                if (cylatroMessageBox.Show(cMessage
                                    , MessageBoxButtons.YesNo
                                    , MessageBoxIcon.Question
                                    , MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    talteNor.cylatroProgressbar.show("Löschen von ausgewählten Angeboten rückgängig machen", "Löschen rückgängig machen", true, false, "");

                    foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
                    {
                        var oAngebotExt = this.GetAngebotExt(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                                             oDataRow.GetInt32OrDefault("kUser", -1),
                                                             oDataRow.GetInt32OrDefault("nPlattform", -1));
                        oAngebotExt.SetValue("nDelete", "#NULL#");
                        this.SetAngebotExt(oAngebotExt);
                    }

                    talteNor.cylatroProgressbar.close();
                }
            }
        }

        /// <summary>
        /// Setzt "Lagerbestand" in "Max-Bestand-Neu"
        /// </summary>
        private void MaxBestandNeuAufWawiVerfuegbar()
        {
            talteNor.cylatroProgressbar.show(
                "Lagerbestand der markierten Angeboten in MaxBestandNeu schreiben", "Lagerbestand zu Amazon", true,
                false, "");

            foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
            {
                var oAngebotExt = GetAngebotExt(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                                oDataRow.GetInt32OrDefault("kUser", -1),
                                                oDataRow.GetInt32OrDefault("nPlattform", -1));
                oAngebotExt.nMaxBestand = (int)oDataRow.GetDoubleOrDefault("Lagerbestand", 0);

                if (oAngebotExt.nMaxBestand < 0)
                {
                    oAngebotExt.nMaxBestand = 0;
                }

                oAngebotExt.SetValue("dLetzteBestandAenderung", "#NULL#");
                this.SetAngebotExt(oAngebotExt);
            }

            talteNor.cylatroProgressbar.close();
        }

        /// <summary>
        /// Übersetzt einen Marktplatzschlüssel in seinen Namen, falls das nicht möglich ist, wird der Schlüssel als String zurückgegeben.
        /// </summary>
        /// <param name="nPlattform">Der Marktplatzschlüssel.</param>
        /// <returns>Der Name des Marktplatzes.</returns>
        private string TranslatePlattform(int nPlattform)
        {
            if(this.dPlattformen.ContainsKey(nPlattform))
                return this.dPlattformen[nPlattform];
            return nPlattform.ToString();
        }

        /// <summary>
        /// Zeigt eine Fehlermeldung gebaut aus der übergebenen Liste von Angeboten an, wenn die Liste nicht 0 Elemente enthält.
        /// </summary>
        /// <param name="lArtikelError">Die <see cref="cylatroPf_amazon_angebot_extList"/> Instanz.</param>
        /// <param name="ArbeitetMitLagerbestand">True für mitLager, False für ohneLager.</param>
        private void AppendAngebotInfo(cylatroPf_amazon_angebot_extList lArtikelError, bool ArbeitetMitLagerbestand)
        {
            if (lArtikelError.Count > 0)
            {
                string cMessage = "Folgende Angebote konnten nicht verändert werden, da ihre Artikel "
                    + (ArbeitetMitLagerbestand ? "nicht" : "") + "mit Lagerbestand arbeiten:";
                foreach (var angebot in lArtikelError)
                {
                    cMessage += string.Format(
                        "\r\nArtNr: {0}, Marktplatz: {1}", angebot.cSellerSKU, this.TranslatePlattform(angebot.nPlattform));
                }
                cylatroMessageBox.Show(cMessage,
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Asterisk,
                                   MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Setzt "Max-Bestand-Neu" auf die ausgewählte Zahl ohne Berücksichtigung von Lagerbestand
        /// </summary>
        private void MaxBestandNeuBeiArtikelOhneLager()
        {
            using (AmazonBestand oAmazonBestand = new AmazonBestand())
            {
                if (oAmazonBestand.ShowDialog() == DialogResult.OK)
                {
                    talteNor.cylatroProgressbar.show("Lagerbestand bei den markierten Angeboten ohne Lagerverwaltung setzen", "Lagerbestand zu Amazon", true, false, "");

                    string cMaxBestand = oAmazonBestand.MaxBestand.ToString();

                    int nValue = 0;
                    int.TryParse(cMaxBestand, out nValue);

                    var lArtikelError = new cylatroPf_amazon_angebot_extList();

                    foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
                    {
                        var oAngebotExt = this.GetAngebotExt(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                                             oDataRow.GetInt32OrDefault("kUser", -1),
                                                             oDataRow.GetInt32OrDefault("nPlattform", -1));
                        if (oAngebotExt.Artikel.kArtikel > 0 && oAngebotExt.Artikel.cLagerAktiv != "Y")
                        {
                            oAngebotExt.nMaxBestand = nValue;
                            oAngebotExt.SetValue("dLetzteBestandAenderung", "#NULL#");
                            this.SetAngebotExt(oAngebotExt);
                        }
                        else
                        {
                            this.SetAngebotExt(oAngebotExt, false);
                            lArtikelError.Add(oAngebotExt);
                        }
                    }
                    talteNor.cylatroProgressbar.close();
                    if (lArtikelError.Count > 0)
                        this.AppendAngebotInfo(lArtikelError, false);
                }
            }
        }

        /// <summary>
        /// Entferne im ausgewählten Angebot das Feld "Bestand-max-Neu"
        /// </summary>
        private void DeleteMaxBestandNeu()
        {
            talteNor.cylatroProgressbar.show("Lagerbestand den markierten Angeboten zurücksetzen", "MaxBestandNeu wieder entfernen", true, false, "");
            foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
            {
                DB.executeNonQuery("UPDATE pf_amazon_angebot_ext SET nMaxBestand=NULL WHERE kUser=@kUser AND cSellerSKU=@cSellerSKU AND nPlattform=@nPlattform",
                new pelriTix("@kUser", oDataRow.GetInt32OrDefault("kUser", 0), SqlDbType.Int),
                new pelriTix("@cSellerSKU", oDataRow.GetStringOrDefault("cSellerSKU", ""), SqlDbType.VarChar),
                new pelriTix("@nPlattform", oDataRow.GetInt32OrDefault("nPlattform", 0), SqlDbType.Int));
            }
            talteNor.cylatroProgressbar.close();
        }

        private void CopyASINIntoArtikel()
        {
            talteNor.cylatroProgressbar.show("Die ASIN aus dem Angebot in den Artikel übernehmen", "ASIN in Artikel übernehmen", true, false, "");
            foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
            {
                cylatroPf_amazon_angebot oAngebot = GetAngebot(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                                           oDataRow.GetInt32OrDefault("kUser", -1),
                                                           oDataRow.GetInt32OrDefault("nPlattform", -1));
                oAngebot.Artikel.cASIN = oAngebot.cASIN1;
                if (oAngebot.Artikel.FilledFromDB)
                    oAngebot.Artikel.updateInDB();
                this.SetAngebot(oAngebot, oAngebot.FilledFromDB);
            }
            talteNor.cylatroProgressbar.close();
        }

        /// <summary>
        /// Setzt das Verfügbarkeits-Datum für die markierten Angebote
        /// </summary>
        private void ChangeVerfDat()
        {
            using (AmazonVerfuegbarkeitsdatum oAmazonVerfuegbarkeitsdatum = new AmazonVerfuegbarkeitsdatum())
            if (oAmazonVerfuegbarkeitsdatum.ShowDialog() == DialogResult.OK)
            {
                talteNor.cylatroProgressbar.show("Verfügbarkeitsdatum bei den markierten Angeboten setzen", "Verfügbarkeitsdatum setzen", true, false, "");

                DateTime dtDateTime;
                string cDate = oAmazonVerfuegbarkeitsdatum.GetValue();
                DateTime.TryParse(cDate, out dtDateTime);

                foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
                {
                    cylatroPf_amazon_angebot_ext oAngebotExt = this.GetAngebotExt(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                                                              oDataRow.GetInt32OrDefault("kUser", -1),
                                                                              oDataRow.GetInt32OrDefault("nPlattform", -1));
                    if (cDate != "Wawi") 
                        oAngebotExt.dRestockDate = dtDateTime;
                    else
                        oAngebotExt.dRestockDate = oAngebotExt.Artikel.dErscheinungsdatum;

                    oAngebotExt.SetValue("dLetzteBearbeitungszeitAenderung", "#NULL#");
                    this.SetAngebotExt(oAngebotExt);
                }
                talteNor.cylatroProgressbar.close();
            }
        }

        /// <summary>
        /// Setzt die Bearbeitungszeit für die markierten Angebote
        /// </summary>
        private void EditBearbeitungszeit()
        {
            int nValue;
            using (AmazonBearbeitungszeit oAmazonBearbeitungszeit = new AmazonBearbeitungszeit())
            if (oAmazonBearbeitungszeit.ShowDialog() == DialogResult.OK)
            {
                talteNor.cylatroProgressbar.show("Bearbeitungszeit bei den markierten Angeboten setzen", "Bearbeitungszeit setzen", true, false, "");

                string cDays = oAmazonBearbeitungszeit.GetValue();
                int.TryParse(cDays, out nValue);

                foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
                {
                    cylatroPf_amazon_angebot_ext oAngebotExt = this.GetAngebotExt(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                                                              oDataRow.GetInt32OrDefault("kUser", -1),
                                                                              oDataRow.GetInt32OrDefault("nPlattform", -1));
                    oAngebotExt.nBearbeitungsZeit = nValue;

                    oAngebotExt.SetValue("dLetzteBearbeitungszeitAenderung", "#NULL#");
                    this.SetAngebotExt(oAngebotExt);
                }
                talteNor.cylatroProgressbar.close();
            }
        }

        private void EditConditionNote()
        {
            using (var form = new AmazonAngebotConditionNote(null))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    talteNor.cylatroProgressbar.show("Lagerbestände bei den markierten Angeboten setzen", "Lagerbestände setzen", true, false, "");

                    foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
                    {
                        cylatroPf_amazon_angebot_ext oAngebotExt = this.GetAngebotExt(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                                                                  oDataRow.GetInt32OrDefault("kUser", -1),
                                                                                  oDataRow.GetInt32OrDefault("nPlattform", -1));

                        oAngebotExt.cConditionNote = form.ConditionNote;
                        oAngebotExt.nConditionNoteChanged = 1;
                        SetAngebotExt(oAngebotExt);
                    }

                    talteNor.cylatroProgressbar.close();
                }
            }
        }

        /// <summary>
        /// Setzt die Versandkosten-Größe auf einen eigenen Wert
        /// </summary>
        private void EditVersandkosten()
        {
            using (AmazonAngebotVersandkosten oAmazonAngebotVersandkosten = new AmazonAngebotVersandkosten())
            if (oAmazonAngebotVersandkosten.ShowDialog() == DialogResult.OK)
            {
                talteNor.cylatroProgressbar.show("Versandkosten bei den markierten Angeboten setzen", "Versandkosten setzen", true, false, "");

                double value = oAmazonAngebotVersandkosten.VersandKosten;

                foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
                {
                    cylatroPf_amazon_angebot_ext oAngebotExt = this.GetAngebotExt(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                                                              oDataRow.GetInt32OrDefault("kUser", -1),
                                                                              oDataRow.GetInt32OrDefault("nPlattform", -1));

                    oAngebotExt.fVersandkosten = value;

                    oAngebotExt.SetValue("dLetzteVersandAenderung", "#NULL#");
                    this.SetAngebotExt(oAngebotExt);
                }
                talteNor.cylatroProgressbar.close();
            }
        }

        private void StartAPA()
        {
            cylatroPf_amazon_angebotList oAngebotsListe = new cylatroPf_amazon_angebotList();
            List<string> lCSellerSkus = new List<string>();

            int nExtUser = 0;
            int nExtPlattformID = 0;
            string cSku = "";

            foreach (cylatroObject oCylatroObject in this.lvAngebot.SelectedCYLATROObjects)
            {
                cSku = oCylatroObject.GetStringOrDefault("cSellerSKU", null);
                if (lCSellerSkus.Count > 0 && (nExtUser != oCylatroObject.GetInt32OrDefault("kUser", 0) || nExtPlattformID != oCylatroObject.GetInt32OrDefault("nPlattform", 0)))
                {
                    cylatroMessageBox.Show("Bitte markieren Sie nur Angebote eines Accounts und eines Marktplatzes.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
                nExtUser = oCylatroObject.GetInt32OrDefault("kUser", 0);
                nExtPlattformID = oCylatroObject.GetInt32OrDefault("nPlattform", 0);
                lCSellerSkus.Add(cSku);
            }
           
            oAngebotsListe.getListByKeys(nExtUser, nExtPlattformID, lCSellerSkus);

            if (oAngebotsListe.Count > 0)
            {
                SqlConnectionStringBuilder oSql = DB.getDBConnectionData();
                List<string> lCoption = new List<string>(); lCoption.Add("\"" + oSql.DataSource + "\"");
                lCoption.Add("\"" + oSql.InitialCatalog + "\"");
                lCoption.Add("\"" + oSql.UserID + "\"");
                lCoption.Add("\"" + oSql.Password + "\"");
                lCoption.Add("\"" + DB.kAngemeldeterBenutzer.ToString() + "\"");
                lCoption.Add("\"" + "true" + "\"");
                lCoption.Add("\"" + nExtUser.ToString() + "\"");
                lCoption.Add("\"" + nExtPlattformID.ToString() + "\"");
                lCoption.Add("\"" + string.Join(",", lCSellerSkus.ToArray()) + "\"");
                
                try
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\cylatroRepricer.exe", string.Join(" ", lCoption.ToArray()));
                }
                catch (Exception e)
                {
                    cylatroMessageBox.Show("Exception: " + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                cylatroMessageBox.Show("Die markierten Artikel können nicht repriced werden! Entweder sind falsche Einstellungen beim Artikel vorhanden, der Artikel hat kein Amazon Lagerbestand oder Sie haben keinen gültigen Amazon Repricer Account.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void CreateArtikel()
        {
            if (this.lvAngebot.SelectedIndices.Count < 1)
            {
                cylatroMessageBox.Show("Für diese Funktion muss mindestens ein Angebot markiert sein",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Error,
                                   MessageBoxDefaultButton.Button1);
                return;
            }

            using (var frm = new AmazonAngebotExArtikelImport(true))

            if (frm.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    #region Variablen überneemen
                    var oKategorie = frm.Kategorie;
                    #endregion

                    talteNor.cylatroProgressbar.show("Artikel aus Angeboten, die keinen Wawi-Artikel haben, importieren", "Artikel in Wawi importieren", true, false, "");
                    cylatroKategorieartikel oKategorieartikel = null;
                    cylatroPf_amazon_angebot oAngebot = null;
                    cylatroWarenlagerplatz oWarenlagerplatz = null;
                    cylatroSteuerklasse oSteuerklasse = null;
                    cylatroWarengruppe oWarengruppe = null;

                    if (frm.BucheInWarenlager)
                    {
                        oWarenlagerplatz = new cylatroWarenlagerplatz();
                        if (frm.Warenlager.nLagerplatzVerwaltung == 0)
                        {
                            oWarenlagerplatz.fillFromDB(frm.Warenlager.kWarenLagerPlatzOhneLagerVerwaltung);
                        }
                        else
                        {
                            oWarenlagerplatz.fillFromDB(string.Format("SELECT TOP 1 kWarenLagerPlatz FROM tWarenLagerPlatz WHERE kWarenLager = {0}", frm.Warenlager.kWarenLager));
                        }
                    }

                    oSteuerklasse = frm.Steuerklasse;

                    oWarengruppe = frm.Warengruppe;

                    Steuer oSteuer = new Steuer();

                    foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
                    {
                        oAngebot = this.GetAngebot(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                                   oDataRow.GetInt32OrDefault("kUser", -1),
                                                   oDataRow.GetInt32OrDefault("nPlattform", -1));
                        if (!oAngebot.Artikel.FilledFromDB)
                        {
                            #region Artikel anlegen
                            oAngebot.Artikel.cArtNr = oAngebot.cSellerSKU;
                            oAngebot.Artikel.cAktiv = "Y";
                            oAngebot.Artikel.cLagerAktiv = frm.BucheInWarenlager ? "Y" : "N";
                            oAngebot.Artikel.cLagerVariation = "N";
                            oAngebot.Artikel.cASIN = oAngebot.cASIN1;
                            oAngebot.Artikel.fPackeinheit = 1.0;
                            oAngebot.Artikel.nDelete = 0;
                            oAngebot.Artikel.nIstVater = 0;
                            oAngebot.Artikel.dErstelldatum = DateTime.Now;
                            oAngebot.Artikel.nPufferTyp = 0;
                            oAngebot.Artikel.nPuffer = 0;
                            oAngebot.Artikel.fAbnahmeintervall = 0.0;
                            oAngebot.Artikel.nSort = 0;
                            oAngebot.Artikel.nMindestbestellmaenge = 0;
                            oAngebot.Artikel.fGewicht = 0.0;
                            oAngebot.Artikel.nMidestbestand = 0.0;
                            oAngebot.Artikel.nVPE = 0;
                            oAngebot.Artikel.fVPEWert = 0.0;
                            oAngebot.Artikel.kVersandklasse = 1;
                            oAngebot.Artikel.fArtGewicht = 0;
                            oAngebot.Artikel.kEigenschaftKombi = 0;
                            oAngebot.Artikel.kVaterArtikel = 0;
                            oAngebot.Artikel.nIstMindestbestand = 0;
                            oAngebot.Artikel.kStueckliste = 0;
                            oAngebot.Artikel.nMHD = 0;
                            oAngebot.Artikel.nCharge = 0;
                            oAngebot.Artikel.nNichtBestellbar = 0;
                            oAngebot.Artikel.fEKNetto = 0.0;
                            oAngebot.Artikel.fUVP = 0.0;
                            oAngebot.Artikel.fEbayPreis = 0.0;
                            oAngebot.Artikel.fAmazonVK = oAngebot.fPrice;
                            oAngebot.Artikel.kSteuerklasse = oSteuerklasse.kSteuerklasse;
                            oAngebot.Artikel.fVKNetto = oSteuer.GibNettopreis(oAngebot.User.kFirma, oAngebot.fPrice, oSteuerklasse.kSteuerklasse);
                            
                            if (oWarengruppe.kWarengruppe > 0)
                            {
                                oAngebot.Artikel.kWarengruppe = oWarengruppe.kWarengruppe;
                            }

                            oAngebot.Artikel.insertInDB();

                            var oArtikelbeschreibung = new jallaZabeschreibung
                            {
                                kArtikel = oAngebot.Artikel.kArtikel,
                                kPlattform = 1,
                                kSprache = cylatroSpracheusedList.Standard.kSprache,
                                cName = oAngebot.cItemName
                            };
                            oArtikelbeschreibung.insertInDB();

                            oKategorieartikel = new cylatroKategorieartikel
                            {
                                kKategorie = oKategorie.kKategorie,
                                kArtikel = oAngebot.Artikel.kArtikel
                            };
                            oKategorieartikel.insertInDB();

                            if (frm.BucheInWarenlager && oAngebot.nQuantity > 0)
                            {
                                WarenLagerBestandsBuchung.erzeugeWareneingang(oAngebot.Artikel.kArtikel
                                                                              , oAngebot.nQuantity
                                                                              , oWarenlagerplatz.kWarenLagerPlatz
                                                                              , null
                                                                              , null
                                                                              , "Artikel wurde aus dem AmazonModul heraus erzeugt"
                                                                              , 0
                                                                              , 0
                                                                              , 0
                                                                              , DB.kAngemeldeterBenutzer
                                                                              , oAngebot.fPrice
                                                                              , ""
                                                                              , null
                                                                              , false
                                                                              , false
                                                                              , 1
                                                                              , cylatroBuchungsartBase.Buchungsart.Zugangsbuchung_Manuell
                                                                              , false
                                                                              , 0
                                                                              , 0
                                                                              , 0);
                            }
                            #endregion
                        }

                        this.SetAngebot(oAngebot, false);
                    }
                }
                catch (Exception e)
                {
                    cylatroMessageBox.Show("Es gab Fehler beim Importieren der Artikel. Bitte versuchen Sie es erneut.\r\n\r\nFehlermeldung: " + "\r\n" + e.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }

                talteNor.cylatroProgressbar.close();
            }
        }

        private void ShowArtikel()
        {
            ShowArtikelStatic(this.lvAngebot, this.dAngeboteExt);
        }

        internal static void ShowArtikelStatic(cylatroListViewEx listViewEx, Dictionary<string, Dictionary<int, Dictionary<int, cylatroPf_amazon_angebot_ext>>> dAngeboteExt)
        {
            if (listViewEx.SelectedIndices.Count != 1)
            {
                cylatroMessageBox.Show("Für diese Funktion müssen Sie genau einen Datensatz markieren.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            var oDataRow = listViewEx.SelectedCYLATROObjects.First();
            var oAngebot = GetAngebotExtStatic(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                         oDataRow.GetInt32OrDefault("kUser", -1),
                                         oDataRow.GetInt32OrDefault("nPlattform", -1), dAngeboteExt);

            if (string.IsNullOrEmpty(oAngebot.Artikel.cArtNr))
            {
                cylatroMessageBox.Show("Artikel ist nicht in der Wawi vorhanden.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            ArtikelDetailsController.Run(oAngebot.Artikel, ArtikeldetailsTabPage.Allgemein);
        }

        private void ActivateAPA(bool bAktivate)
        {
            foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
            {
                var oAngebotExt = this.GetAngebotExt(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                                     oDataRow.GetInt32OrDefault("kUser", -1),
                                                     oDataRow.GetInt32OrDefault("nPlattform", -1));

                oAngebotExt.nAPANutzen = bAktivate ? 1 : 0;
                oAngebotExt.nAPAUpdate = 1;
                this.SetAngebotExt(oAngebotExt);
            }
        }

        private void EditAPARules()
        {
            cylatroPf_amazon_angebot_ext oAngebotExt = null;
            cylatroPf_amazon_angebot oAngebot = null;
            if (this.lvAngebot.SelectedIndices.Count >= 1)
            {
                var oDataRow = this.lvAngebot.SelectedCYLATROObjects[0];
                oAngebotExt = this.GetAngebotExt(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                                 oDataRow.GetInt32OrDefault("kUser", -1),
                                                 oDataRow.GetInt32OrDefault("nPlattform", -1));
                oAngebot = this.GetAngebot(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                                 oDataRow.GetInt32OrDefault("kUser", -1),
                                                 oDataRow.GetInt32OrDefault("nPlattform", -1));
            }
            using (var oAmazonAngeboteAPARules = new AmazonAngeboteAPARules(oAngebot, oAngebotExt))
            if (oAmazonAngeboteAPARules.ShowDialog() == DialogResult.OK)
            {
                if (oAmazonAngeboteAPARules.UseGLD && oAmazonAngeboteAPARules.PreisBerechnen || !oAmazonAngeboteAPARules.UseGLD && !oAmazonAngeboteAPARules.PreisBerechnen)
                {
                    //inkonsistente Datenbasis
                    cylatroMessageBox.Show("Es gab Inkonsistenzen bei den Einstellungen. \r\n" +
                                    "Bitte öffnen Sie die Einstellungen noch ein Mal und nehmen die Einstellungen erneut vor.\r\n\r\n" +
                                    "Fehler:\r\nEs war sowohl 'Preiseinstellungen (Prozentual berechnen aus akt. Preis)' " +
                                    "als auch 'GLD als Preisgrundlage verwenden' angehakt.",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }

                string cError = "";

                foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
                {
                    oAngebotExt = this.GetAngebotExt(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                                     oDataRow.GetInt32OrDefault("kUser", -1),
                                                     oDataRow.GetInt32OrDefault("nPlattform", -1));
                    oAngebot = this.GetAngebot(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                                     oDataRow.GetInt32OrDefault("kUser", -1),
                                                     oDataRow.GetInt32OrDefault("nPlattform", -1));
                    if (!oAmazonAngeboteAPARules.UseGLD && oAmazonAngeboteAPARules.PreisBerechnen)
                    {
                        oAngebotExt.fAPAMinPreis = (oAngebot.fPrice) - (oAngebot.fPrice / 100) * (double)oAmazonAngeboteAPARules.APAMinFaktor;
                        oAngebotExt.fAPAMaxPreis = (oAngebot.fPrice) + (oAngebot.fPrice / 100) * (double)oAmazonAngeboteAPARules.APAMaxFaktor;
                        
                    }
                    else if (oAmazonAngeboteAPARules.UseGLD && !oAmazonAngeboteAPARules.PreisBerechnen)
                    {
                        if (oAngebot.Artikel.kArtikel > 0)
                        {
                            if (oAngebot.Artikel.fEKNetto > 0)
                            {
                                oAngebotExt.fAPAMinPreis = oAngebot.Artikel.fEKNetto + (oAngebot.Artikel.fEKNetto / 100) * (double)oAmazonAngeboteAPARules.MinAPAGLDFaktor;
                                oAngebotExt.fAPAMaxPreis = oAngebot.Artikel.fEKNetto + (oAngebot.Artikel.fEKNetto / 100) * (double)oAmazonAngeboteAPARules.MaxAPAGLDFaktor;
                            }
                            else
                            {
                                cError += string.Format("\r\n {0} {1} hatte einen GLD von 0,00",
                                                        oAngebot.cSellerSKU, oAngebot.cItemName);
                            }
                        }
                        else
                        {
                            cError += string.Format("\r\n {0} {1}",
                                                        oAngebot.cSellerSKU, oAngebot.cItemName);
                        }
                    }
                    if (oAmazonAngeboteAPARules.UseAPAGlobal == 0)
                    {
                        oAngebotExt.fAPAPreisabstand = (double)oAmazonAngeboteAPARules.APAPreisabstand;

                        oAngebotExt.nIstAPAPreisabstandProzentual = oAmazonAngeboteAPARules.PreisabstandProzentual;

                        oAngebotExt.fAPAPreisabstandFBA = (double)oAmazonAngeboteAPARules.APAPreisabstandFBA;

                        oAngebotExt.nIstAPAPreisabstandFBAProzentual = oAmazonAngeboteAPARules.PreisabstandFBAProzentual;

                        oAngebotExt.nAPASellerPositiveFeedbackRating = oAmazonAngeboteAPARules.APASellerPositiveFeedbackRating;

                        oAngebotExt.nAPAShippingTime = oAmazonAngeboteAPARules.APAShippingTime;

                        oAngebotExt.nUseAPAGlobal = 0;
                        oAngebotExt.nAPAUpdate = 1;
                        oAngebotExt.nAPANutzen = 1;
                    }
                    else
                    {
                        oAngebot.APASettings.fAPAPreisabstand = (double)oAmazonAngeboteAPARules.APAPreisabstand;

                        oAngebot.APASettings.nIstAPAPreisabstandProzentual = oAmazonAngeboteAPARules.PreisabstandProzentual;

                        oAngebot.APASettings.fAPAPreisabstandFBA = (double)oAmazonAngeboteAPARules.APAPreisabstandFBA;

                        oAngebot.APASettings.nIstAPAPreisabstandFBAProzentual = oAmazonAngeboteAPARules.PreisabstandFBAProzentual;

                        oAngebot.APASettings.nAPASellerPositiveFeedbackRating = oAmazonAngeboteAPARules.APASellerPositiveFeedbackRating;

                        oAngebot.APASettings.nAPAShippingTime = oAmazonAngeboteAPARules.APAShippingTime;

                        oAngebotExt.nUseAPAGlobal = 1;
                        oAngebotExt.nAPAUpdate = 1;
                        oAngebotExt.nAPANutzen = 1;

                        if (oAngebot.APASettings.FilledFromDB)
                        {
                            oAngebot.APASettings.updateInDB();
                        }
                        else
                        {
                            oAngebot.APASettings.insertInDB();
                        }
                    }
                    
                    this.SetAngebot(oAngebot);
                    this.SetAngebotExt(oAngebotExt);                
                }
                if (!string.IsNullOrWhiteSpace(cError))
                {
                    cylatroMessageBox.Show(string.Format(
                        "Folgende Angebote sind mit keinem Artikel verknüpft oder die Berechnungsgrundlage war 0,00. " +
                        "Daher konnte für diese Angebote keine Berechnung durchgeführt werden.\r\n\r\n{0}", cError),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);       
                }
            }
        }

        private void EditMaxBestandNeu()
        {
            if (this.lvAngebot.SelectedIndices.Count > 0)
            {
                using (AmazonAngebotMaxBestandNeu oAmazonAngebotMaxBestandNeu = new AmazonAngebotMaxBestandNeu())
                if (oAmazonAngebotMaxBestandNeu.ShowDialog() == DialogResult.OK)
                {
                    var lArtikelError = new cylatroPf_amazon_angebot_extList();
                    talteNor.cylatroProgressbar.show("Max Bestand Neu bei den markierten Angeboten setzen", "Max Bestand Neu setzen", true, false, "");

                    double value = oAmazonAngebotMaxBestandNeu.MaxBestandNeu;

                    foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
                    {
                        cylatroPf_amazon_angebot_ext oAngebotExt = this.GetAngebotExt(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                                                                  oDataRow.GetInt32OrDefault("kUser", -1),
                                                                                  oDataRow.GetInt32OrDefault("nPlattform", -1));
                        if (oAngebotExt.Artikel.cLagerAktiv != "N")
                        {
                            oAngebotExt.nMaxBestand = (int)value;
                            oAngebotExt.SetValue("dLetzteBestandAenderung", "#NULL#");
                            this.SetAngebotExt(oAngebotExt);
                        }
                        else
                        {
                            this.SetAngebotExt(oAngebotExt, false);
                            lArtikelError.Add(oAngebotExt);
                        }
                    }
                    talteNor.cylatroProgressbar.close();
                    if (lArtikelError.Count > 0)
                        this.AppendAngebotInfo(lArtikelError, true);
                }
            }
        }

        private void btnFilterLoesen_Click(object sender, EventArgs e)
        {
            this.lvAngebot.BeginUpdate();
            this.tbSuche.Text = this.tbSuche.initialValue;
            this.cmbAccount.SelectedIndex = 0;
            this.cmbLagerbestand.SelectedIndex = 0;
            this.cmbMarktplatz.SelectedIndex = 0;
            this.lvAngebot.EndUpdate();
        }

        #endregion

        #region Eventhandler

        private void btnAngebotAufrufen_Click(object sender, EventArgs e)
        {
            if (this.lvAngebot.SelectedIndices.Count != 1)
            {
                cylatroMessageBox.Show("Für diese Funktion müssen Sie genau einen Datensatz markieren",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Error,
                                   MessageBoxDefaultButton.Button1);
                return;
            }
            string cSql;
            foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
            {
                if (oDataRow.GetInt32OrDefault("nPlattform", -1) > 0)
                {
                    if (string.IsNullOrEmpty(oDataRow.GetStringOrDefault("cASIN1", null)))
                    {
                        cSql = @"SELECT CASE
WHEN tArtikel.cASIN IS NOT NULL THEN tArtikel.cASIN
ELSE pf_amazon_angebot.cASIN1 
END AS cASIN1, pf_amazon_angebot.cSellerSKU, pf_amazon_angebot.nPlattform, pf_amazon_angebot.kUser
FROM pf_amazon_angebot
LEFT JOIN tArtikel ON tArtikel.cArtNr = pf_amazon_angebot.cSellerSKU
WHERE cSellerSKU = @cSellerSKU
AND nPlattform = @nPlattform
AND kUser = @kUser";
                        oDataRow.addOrSetMember("cASIN1", DB.getScalar(cSql, new pelriTix[]
                        {
                            new pelriTix("@cSellerSKU", oDataRow.GetStringOrDefault("cSellerSKU", null)),
                            new pelriTix("@nPlattform", oDataRow.GetStringOrDefault("nPlattform", null)),
                            new pelriTix("@kUser", oDataRow.GetStringOrDefault("kUser", null))
                        }), SqlDbType.VarChar);
                    }

                    cylatroPlattform oPlattform = null;

                    foreach (var item in this.cmbMarktplatz.Items)
                    {
                        if (((cylatroComboBoxFilterItem) item).Value == oDataRow.GetStringOrDefault("nPlattform", null))
                        {
                            oPlattform = (cylatroPlattform) (((cylatroComboBoxFilterItem) item).ValueObject);
                            break;
                        }
                    }

                    if (oPlattform != null)
                    {
                        System.Diagnostics.Process.Start(string.Format(@"http://www.{0}/gp/product/{1}",
                                                                    oPlattform.cID,
                                                                    oDataRow.GetStringOrDefault("cASIN1", null)));
                    }
                }
            }
        }

        private void btnAngebotdetails_Click(object sender, EventArgs e)
        {
            if (this.lvAngebot.SelectedIndices.Count != 1)
            {
                cylatroMessageBox.Show("Für diese Funktion müssen Sie genau einen Datensatz markieren",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Error,
                                   MessageBoxDefaultButton.Button1);
                return;
            }

        	foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
            {
                cylatroPf_amazon_angebot oAngebot = GetAngebot(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                                           oDataRow.GetInt32OrDefault("kUser", -1),
                                                           oDataRow.GetInt32OrDefault("nPlattform", -1));

                cylatroPf_amazon_angebot_ext oAngebotExt =
                    this.GetAngebotExt(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                       oDataRow.GetInt32OrDefault("kUser", -1),
                                       oDataRow.GetInt32OrDefault("nPlattform", -1));

                if (oAngebot != null && oAngebotExt != null)
                {
                    using (AmazonAngeboteDetails oDetails = new AmazonAngeboteDetails(oAngebot, oAngebotExt))
                    if (DialogResult.OK == oDetails.ShowDialog())
                    {
                        this.SetAngebot(oDetails.Angebot);
                        this.SetAngebotExt(oDetails.AngebotExt);
                        this.lvAngebot.RefreshDataRow(this.lvAngebot.SelectedIndices[0]);
                    }
                    this.dAngeboteExt = new Dictionary<string, Dictionary<int, Dictionary<int, cylatroPf_amazon_angebot_ext>>>();
                    this.dAngebote = new Dictionary<string, Dictionary<int, Dictionary<int, cylatroPf_amazon_angebot>>>();
                }
            }
        }

        private void btnAusSortimentEntfernen_Click(object sender, EventArgs e)
        {
            if (this.lvAngebot.SelectedIndices.Count > 0)
            {
                string cMessage = "";
                if (this.lvAngebot.SelectedIndices.Count == 1)
                {
                    cMessage = "Soll dieses Angebot wirklich bei Amazon gelöscht werden?";
                }
                else
                {
                    cMessage = "Sollen diese Angebote wirklich bei Amazon gelöscht werden?";
                }
                if (cylatroMessageBox.Show(cMessage
                                    , MessageBoxButtons.YesNo
                                    , MessageBoxIcon.Question
                                    , MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    talteNor.cylatroProgressbar.show("Die markierten Angebote werden bei Amazon gelöscht", "Angebote bei Amazon löschen", true, false, "");

                    foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
                    {
                        var oAngebotExt = this.GetAngebotExt(oDataRow.GetStringOrDefault("cSellerSKU", null),
                                                             oDataRow.GetInt32OrDefault("kUser", -1),
                                                             oDataRow.GetInt32OrDefault("nPlattform", -1));

                        oAngebotExt.nDelete = 1;
                        oAngebotExt.nAPANutzen = 0;
                        oAngebotExt.nAPAUpdate = 1;
                        this.SetAngebotExt(oAngebotExt);
                    }
                    if (sender != null)
                        this.lvAngebot.refreshData(false);
                    talteNor.cylatroProgressbar.close();
                }
            }
        }

        private void btnNeueAngeboteEinstellen_Click(object sender, EventArgs e)
        {
            using (var frm = new AmazonAngeboteNeu())
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (sender != null)
                     this.lvAngebot.refreshData(false);
            }
        }

        private void btnPreiskalkulation_Click(object sender, EventArgs e)
        {
            if (this.lvAngebot.SelectedIndices.Count == 0)
            {
                cylatroMessageBox.Show("Sie haben kein Angebot markiert, dessen Preis kalkuliert werden könnte. " +
                                   "Bitte wählen Sie mindestens ein Angebot aus.",
                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            using (var formPreiskalk = new PreiskalkulationGUI(this.lvAngebot, PreiskalkulationGUI.PreiskalkModeAmazon.AngebotLaufend))
            if (formPreiskalk.ShowDialog() == DialogResult.OK)
            {
                if (sender != null)
                    this.lvAngebot.refreshData(false);
            }
        }

        private void btnAufAnderenMarktplaetzenEinstellen_Click(object sender, EventArgs e)
        {
            var lAngebote = new List<AmazonVorbereitetMultiPlattform>();
            AmazonVorbereitetMultiPlattform oItem;
            foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
            {
                oItem = new AmazonVorbereitetMultiPlattform
                        {
                            cSellerSKU = oDataRow.GetStringOrDefault("cSellerSKU", null),
                            kUser = oDataRow.GetStringOrDefault("kUser", null),
                            nPlattform = oDataRow.GetStringOrDefault("nPlattform", null)
                        };
                lAngebote.Add(oItem);
            }
            using (var formAngebotMultiMarktplatz = new AmazonAngeboteVorbereitetMultiMarktplatz(lAngebote))
            {
                if (formAngebotMultiMarktplatz.ShowDialog() == DialogResult.OK)
                {
                    if (sender != null)
                        this.lvAngebot.refreshData(false);
                }
            }
        }

        private void DeleteVersand()
        {
            if (cylatroMessageBox.Show(
                "Sie sind dabei, die Versandkosten bei den markierten Artikel zu löschen.\r\n" +
                "Das entspricht einer manuellen Eingabe von '-1' bei einem Artikel.\r\n" +
                "Sollen die individuellen Versandkosten bei den markierten Angeboten entfernt werden?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                talteNor.cylatroProgressbar.show("Versandkosten bei den markierten Angeboten löschen", "Versandkosten löschen", true, false, "");
                foreach (var oDataRow in this.lvAngebot.SelectedCYLATROObjects)
                {
                    cylatroPf_amazon_angebot_ext oAngebotExt = this.GetAngebotExt(
                        oDataRow.GetStringOrDefault("cSellerSKU", null),
                        oDataRow.GetInt32OrDefault("kUser", -1),
                        oDataRow.GetInt32OrDefault("nPlattform", -1));

                    oAngebotExt.SetValue("fVersandkosten", "-1");

                    oAngebotExt.SetValue("dLetzteVersandAenderung", "#NULL#");
                    this.SetAngebotExt(oAngebotExt);
                }
                talteNor.cylatroProgressbar.close();
            }
        }

        private void cmsLVAngebot_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.cmsLVAngebot.Close();
            switch (e.ClickedItem.Name)
            {
                case "tsmiOpenAngebot":
                    this.btnAngebotdetails_Click(null, null);
                    break;
                case "tsmiOpenBrowser":
                    this.btnAngebotAufrufen_Click(null, null);
                    break;
                case "tsmiRemoveAngebot":
                    this.btnAusSortimentEntfernen_Click(null, null);
                    break;
                case "tsmiRemoveDelete":
                    this.RemoveDelete();
                    break;
                case "tsmiBestandVerfuegbar":
                    this.MaxBestandNeuAufWawiVerfuegbar();
                    break;
                case "tsmiMaxBestandNeuOhneLager":
                    this.MaxBestandNeuBeiArtikelOhneLager();
                    break;
                case "tsmiDeleteMaxBestandNeu":
                    this.DeleteMaxBestandNeu();
                    break;

                case "tsmiAsinInArtikel":
                    this.CopyASINIntoArtikel();
                    break;

                case "tsmiChangeVerfDat":
                    this.ChangeVerfDat();
                    break;
                case "tsmiEditBearbeitungszeit":
                    this.EditBearbeitungszeit();
                    break;
                case "tsmiEditZustandstext":
                    this.EditConditionNote();
                    break;
                case "tsmiSetVersandkosten":
                    this.EditVersandkosten();
                    break;
                case "tsmiAndereMarktplaetze":
                    this.btnAufAnderenMarktplaetzenEinstellen_Click(null, null);
                    break;
                case "tsmiStartAPA":
                    this.StartAPA();
                    break;
                case "tsmiCreateArtikel":
                    this.CreateArtikel();
                    break;
                case "tsmiShowArtikel":
                    this.ShowArtikel();
                    break;
                case "tsmiDeleteVersand":
                    this.DeleteVersand();
                    break;
                case "tsmiAPAActivate":
                    this.ActivateAPA(true);
                    break;
                case "tsmiAPADeactivate":
                    this.ActivateAPA(false);
                    break;
                case "tsmiAPARules":
                    this.EditAPARules();
                    break;
                case "tsmiMaxBestandNeuEdit":
                    this.EditMaxBestandNeu();
                    break;
            }
            this.lvAngebot.refreshData(true);
        }

        private void lvAngebot_AfterCylatroSubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            var oAngebot = this.GetAngebotExt(e.Object.GetStringOrDefault("cSellerSKU", null),
                                              e.Object.GetInt32OrDefault("kUser", -1),
                                              e.Object.GetInt32OrDefault("nPlattform", -1));
            bool Save = true;
            cylatroPf_amazon_angebot oAmzAngebot;
            switch (e.Header.HeaderID)
            {
                case 8:
                    if (e.Object.GetInt32OrDefault("nMaxBestand", -1) >= 0)
                    {
                        oAngebot.nMaxBestand = e.Object.GetInt32OrDefault("nMaxBestand", -1);
                        oAngebot.SetValue("dLetzteBestandAenderung", "#NULL#");
                        oAngebot.CheckeEUArtikel(true, "nMaxBestand");
                    }
                    else
                    {
                        DB.executeNonQuery("UPDATE pf_amazon_angebot_ext SET nMaxBestand=NULL WHERE kUser=@kUser AND cSellerSKU=@cSellerSKU AND nPlattform=@nPlattform",
                        new pelriTix("@kUser", e.Object.GetInt32OrDefault("kUser", 0), SqlDbType.Int),
                        new pelriTix("@cSellerSKU", e.Object.GetStringOrDefault("cSellerSKU", ""), SqlDbType.VarChar),
                        new pelriTix("@nPlattform", e.Object.GetInt32OrDefault("nPlattform", 0), SqlDbType.Int));
                        Save = false;
                    }
                    break;
                case 9:
                    if (e.Object.GetDoubleOrDefault("fPreis", -1) > 0)
                    {
                        oAngebot.fPreis = e.Object.GetDoubleOrDefault("fPreis", -1);
                        oAngebot.SetValue("dLetztePreisAenderung", "#NULL#");
                    }
                    else
                    {
                        Save = false;
                    }
                    break;
                case 28:
                    if (e.Object.GetDoubleOrDefault("fVersandkosten", 0) >= 0)
                    {
                        oAngebot.fVersandkosten = e.Object.GetDoubleOrDefault("fVersandkosten", 0);

                        if (oAngebot.fVersandkosten < 0)
                        {
                            oAngebot.fVersandkosten = -1;
                        }

                        oAngebot.SetValue("dLetzteVersandAenderung", "#NULL#");
                    }
                    else if (string.IsNullOrEmpty(e.DisplayText))
                    {
                        oAngebot.fVersandkosten = -1;

                        oAngebot.SetValue("dLetzteVersandAenderung", "#NULL#");
                    }
                    DB.executeNonQuery(
                        "UPDATE pf_amazon_angebot_ext SET fVersandkosten=@fVersandkosten, dLetzteVersandAenderung=NULL WHERE cSellerSKU=@cSellerSKU AND kUser=@kUser AND nPlattform=@nPlattform",
                        new pelriTix("@fVersandkosten", oAngebot.fVersandkosten),
                        new pelriTix("@cSellerSKU", oAngebot.cSellerSKU),
                        new pelriTix("@kUser", oAngebot.kUser),
                        new pelriTix("@nPlattform", oAngebot.nPlattform));

                    Save = false;

                    break;
                case 30:
                    if (e.Object.GetInt32OrDefault("nBearbeitungsZeit", -1) >= 0)
                    {
                        oAngebot.nBearbeitungsZeit = e.Object.GetInt32OrDefault("nBearbeitungsZeit", -1);
                        oAngebot.SetValue("dLetzteBearbeitungszeitAenderung", "#NULL#");
                    }
                    else
                    {
                        Save = false;
                    }
                    break;
                case 31:
                    oAngebot.dRestockDate = e.Object.GetDateTimeOrDefault("dRestockDate");
                    oAngebot.SetValue("dLetzteBearbeitungszeitAenderung", "#NULL#");
                    break;
                case 35:
                    if (e.Object.GetDoubleOrDefault("fAPAMinPreis", -1) > 0)
                    {
                        oAngebot.fAPAMinPreis = e.Object.GetDoubleOrDefault("fAPAMinPreis", -1);
                        oAngebot.nAPAUpdate = 1;
                    }
                    else
                    {
                        Save = false;
                        cylatroMessageBox.Show("Der APA-MinPreis muss größer 0 sein.",
                                           MessageBoxButtons.OK,
                                           MessageBoxIcon.Information,
                                           MessageBoxDefaultButton.Button1);
                    }
                    break;
                case 36:
                    if (e.Object.GetDoubleOrDefault("fAPAMaxPreis", -1) > 0 && e.Object.GetDoubleOrDefault("fAPAMaxPreis", -1) >= e.Object.GetDoubleOrDefault("fAPAMinPreis", -1))
                    {
                        oAngebot.fAPAMaxPreis = e.Object.GetDoubleOrDefault("fAPAMaxPreis", -1);
                        oAngebot.nAPAUpdate = 1;
                    }
                    else
                    {
                        cylatroMessageBox.Show("Der APA-MaxPreis muss größer oder gleich dem APA-MinPreis sein.",
                                           MessageBoxButtons.OK,
                                           MessageBoxIcon.Information,
                                           MessageBoxDefaultButton.Button1);
                    }
                    break;
                case 37:
                    oAngebot.fAPAPreisabstand = e.Object.GetDoubleOrDefault("fAPAPreisabstand", -1);
                    oAngebot.nAPAUpdate = 1;
                    break;
                case 38:
                    if (e.Object.GetInt32OrDefault("nAPANutzen", -1) == 0 ||
                        e.Object.GetInt32OrDefault("nAPANutzen", -1) == 1)
                    {
                        if (e.Object.GetInt32OrDefault("nAPANutzen", -1) == 1)
                        {
                            oAmzAngebot = this.GetAngebot(e.Object.GetStringOrDefault("cSellerSKU", null),
                                                          e.Object.GetInt32OrDefault("kUser", -1),
                                                          e.Object.GetInt32OrDefault("nPlattform", -1));
                            if (oAmzAngebot.User.nRepricing <= 0)
                            {
                                cylatroMessageBox.Show("Um die automatische Preisanpassung nutzen zu können, muss Ihr Amazon Account dafür " +
                                    "freigeschaltet werden im Menü \"eazyAuction\"->\"Amazon Konten\"->\"Automatische Preisanpassung\""
                                    , MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            }
                            else
                            {
                                oAngebot.nAPANutzen = 1;
                                oAngebot.nAPAUpdate = 1;
                            }
                        }
                        else
                        {
                            oAngebot.nAPANutzen = 0;
                            oAngebot.nAPAUpdate = 1;
                        }
                    }
                    else
                    {
                        Save = false;
                    }
                    break;
                case 40:
                    oAngebot.nIstAPAPreisabstandProzentual = e.Object.GetInt32OrDefault("nIstAPAPreisabstandProzentual", -1);
                    oAngebot.SetValue("fAPAPreisabstand", "#NULL#");
                    oAngebot.nAPAUpdate = 1;
                    break;
                case 46:
                    oAngebot.cConditionNote = e.Object.GetStringOrDefault("cConditionNote", string.Empty);
                    oAngebot.nConditionNoteChanged = 1;
                    break;
                case 47:
                    var nAPAPruefIntervall = e.Object.GetInt32OrDefault("nAPAPruefIntervall", -1);
                    switch (nAPAPruefIntervall)
                    {
                        case 10:
                        case 20:
                        case 30:
                            oAngebot.nAPAPruefIntervall = nAPAPruefIntervall;
                            break;
                        default:
                            Save = false;
                            cylatroMessageBox.Show(
                                "Hier sind genau 3 Werte zugelassen:" + Environment.NewLine +
                                "10: Häufig" + Environment.NewLine +
                                "20: Normal" + Environment.NewLine +
                                "30: Selten",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1);
                            break;
                    }
                    break;
                case 29:
                    break;
                case 32:
                    break;
                case 33:
                    break;
                case 34:
                    break;
                case 39:
                    break;
            }
            this.SetAngebotExt(oAngebot, Save);
            this.lvAngebot.RefreshDataRow(e.Index);
        }

        private void lvAngebot_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem oItem;
            int nSubItem = this.lvAngebot.GetSubItemAt(e.X, e.Y, out oItem);
            var header = this.lvAngebot.GetHeaderByIndex(nSubItem);
            if (!header.Editable)
            {
                this.btnAngebotdetails_Click(null, null);
            }
        }

        private void btnCreateWawiArtikel_Click(object sender, EventArgs e)
        {
            if (this.lvAngebot.SelectedIndices.Count < 1)
            {
                cylatroMessageBox.Show("Für diese Funktion muss mindestens ein Angebot markiert sein",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            this.CreateArtikel();
        }

        private void btnActivateAPA_Click(object sender, EventArgs e)
        {
            if (this.lvAngebot.SelectedIndices.Count == 0)
            {
                cylatroMessageBox.Show("Sie haben keine Angebote markiert", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            this.ActivateAPA(true);
            this.lvAngebot.refreshData(false);
        }

        private void btnDeactivateAPA_Click(object sender, EventArgs e)
        {
            if (this.lvAngebot.SelectedIndices.Count == 0)
            {
                cylatroMessageBox.Show("Sie haben keine Angebote markiert", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            this.ActivateAPA(false);
            this.lvAngebot.refreshData(false);
        }

        private void btnAPARules_Click(object sender, EventArgs e)
        {
            if (this.lvAngebot.SelectedIndices.Count == 0)
            {
                cylatroMessageBox.Show("Sie haben keine Angebote markiert", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            this.EditAPARules();
            this.lvAngebot.refreshData(false);
        }
        #endregion

        private void lvAngebot_SubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            if (e.Header.HeaderID == 28)
            {
                if (string.IsNullOrEmpty(e.DisplayText))
                {
                    var oAngebot = this.GetAngebotExt(e.Object.GetStringOrDefault("cSellerSKU", null),
                        e.Object.GetInt32OrDefault("kUser", -1),
                        e.Object.GetInt32OrDefault("nPlattform", -1));

                    oAngebot.fVersandkosten = -1;

                    oAngebot.SetValue("dLetzteVersandAenderung", "#NULL#");

                    this.SetAngebotExt(oAngebot);
                    e.Cancel = true;
                    e.CancelReason = "User abort";
                    this.lvAngebot.RefreshDataRow(e.Index);
                }
            }
            else if (e.Header.HeaderID == 8)
            {
                if (string.IsNullOrEmpty(e.DisplayText))
                {
                    this.DeleteMaxBestandNeu();
                    this.lvAngebot.refreshData(true);
                }
            }
        }

    }
}
