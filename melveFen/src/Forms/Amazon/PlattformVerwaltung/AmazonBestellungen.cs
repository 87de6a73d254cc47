using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using talteNor;
using privaNix;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using mellaRel.StructsAndEnums;
using melveFen.Classes;
using melveFen.Classes.Rechteverwaltung;
using prireTec;
using melveFen.Classes.CppConnector;
using talteNor.cylatroListViewEx;
using talteNor.cylatroListViewEx.Filter;
using System.Linq;

namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
    
    public partial class AmazonBestellungen : talteNor.cylatroForm.cylatroForm
    {
       
        #region Felder
		private talteNor.cylatroTextBox oTextBoxFilterPos = new talteNor.cylatroTextBox();
		#endregion

		public AmazonBestellungen()
        {
            InitializeComponent();
            this.lvBestellungen.HelpButton = this.btnHelp;
            this.lvBestellungen.HelpURL = @"http://guide.example/index.php?title=Kategorie:eazyAuction:Amazon:Bestellverwaltung";
            tsmiOpenArtikel.Enabled = Rechte.Instance.CheckRecht(BenutzerRecht.ARTIKEL_VIEW);
            this.lvBestellungen.ListViewID = 1;
            this.lvBestellungen.cylatroObjectType = typeof(cylatroPf_amazon_bestellung);

            this.lvBestellungen.addSqlOverfillMember("pf_amazon_bestellung.nStatus AS nMyStatus");

            this.lvBestellungen.SQLFrame = @"#SELECT# 
FROM pf_amazon_bestellung                                        
JOIN pf_user ON pf_user.kUser=pf_amazon_bestellung.kUser
    AND pf_user.nAktiv = 1
JOIN pf_amazon_bestellungpos ON pf_amazon_bestellungpos.kAmazonBestellung = pf_amazon_bestellung.kAmazonBestellung 
#JOIN#
#WHERE#
#GROUPBY#
#HAVING#";
            this.lvBestellungen.addSqlOverfillMember("pf_amazon_bestellung.kAmazonBestellung");
            this.lvBestellungen.addSqlOverfillMember("pf_amazon_bestellung.kUser");
            
            List<cylatroListViewExHeader> lHeaders = new List<cylatroListViewExHeader>();
            cylatroListViewExHeader head = new cylatroListViewExHeader(1, 0, "Bestellnummer Amazon", "pf_amazon_bestellung.cOrderId");
            this.lvBestellungen.addSqlOverfillMember(head);
            head.Size = 135; lHeaders.Add(head);
            head = new cylatroListViewExHeader(2, 0, "Käufer", "pf_amazon_bestellung.cBuyerName");
            head.Size = 115; lHeaders.Add(head);
            head = new cylatroListViewExHeader(3, 0, "Käufer Email", "pf_amazon_bestellung.cBuyerEmail");
            head.StdVisible = false;
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(4, 0, "Käufer Tel", "pf_amazon_bestellung.cBuyerPhoneNumber");
            head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(5, 0, "Rechnungsadresse1", "pf_amazon_bestellung.cBillAddress1");
            head.Size = 132; lHeaders.Add(head);
            head = new cylatroListViewExHeader(6, 0, "Rechnungsadresse2", "pf_amazon_bestellung.cBillAddress2");
            head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(7, 0, "Rechnungsadresse3", "pf_amazon_bestellung.cBillAddress3");
            head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(8, 0, "RA-Ort", "pf_amazon_bestellung.cBillCity");
            head.Size = 100; lHeaders.Add(head);
            head = new cylatroListViewExHeader(9, 0, "RA-Bundesland", "pf_amazon_bestellung.cBillState");
            head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(10, 0, "RA-PLZ", "pf_amazon_bestellung.cBillPostalCode");
            head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(11, 0, "RA-Land", "pf_amazon_bestellung.cBillCountry");
            head.Size = 27; lHeaders.Add(head);
            head = new cylatroListViewExHeader(12, 0, "Empfänger", "pf_amazon_bestellung.cRecipientName");
            head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(13, 0, "Lieferadresse1", "pf_amazon_bestellung.cShipAddress1");
            head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(14, 0, "Lieferadresse2", "pf_amazon_bestellung.cShipAddress2");
            head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(15, 0, "Lieferadresse3", "pf_amazon_bestellung.cShipAddress3");
            head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(16, 0, "LA-Ort", "pf_amazon_bestellung.cShipCity");
            head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(17, 0, "LA-Bundesland", "pf_amazon_bestellung.cShipState");
            head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(18, 0, "LA-PLZ", "pf_amazon_bestellung.cShipPostalCode");
            head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(19, 0, "LA-Land", "pf_amazon_bestellung.cShipCountry");
            head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(20, 0, "Empfänger Tel", "pf_amazon_bestellung.cShipPhoneNumber");
            head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(21, 0, "Währung", "pf_amazon_bestellung.cCurrency");
            head.Size = 38; lHeaders.Add(head);
            head = new cylatroListViewExHeader(22, 0, "Versandservice", "pf_amazon_bestellung.cShipServiceLevel");
            head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(23, 0, "Aktionsartikel", "pf_amazon_bestellung.fItemPromotionDiscount");
            head.RoundHeader = true; head.RoundAnzahlStellen = 2; head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(24, 0, "Aktionsartikel ID", "pf_amazon_bestellung.cItemPromotionId"); head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(25, 0, "Aktionsversand ID", "pf_amazon_bestellung.cShipPromotionId"); head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(26, 0, "Versand", "pf_amazon_bestellung.fVersandkosten");
            head.RoundHeader = true; head.RoundAnzahlStellen = 2; head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(27, 0, "Zahlungsdatum", "DATEADD(mi, DATEDIFF(mi, GETUTCDATE(), GETDATE()), pf_amazon_bestellung.dPaymentsDate) AS dPaymentsDate");
            head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(28, 0, "Kaufdatum", "DATEADD(mi, DATEDIFF(mi, GETUTCDATE(), GETDATE()), pf_amazon_bestellung.dPurchaseDate) AS dPurchasedate");
            head.Size = 111;
            head.StdOrderBy = talteNor.OrderBy.SortierungAbsteigend;
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(29, 0, "Importiert am", "pf_amazon_bestellung.dErstellt");
            head.StdVisible = false; lHeaders.Add(head);
            head = new cylatroListViewExHeader(30, 0, "Anz Pos", "count(*) as AnzPos");
            head.Size = 22;
            head.SqlAggregation = true; lHeaders.Add(head);
            head = new cylatroListViewExHeader(31, 0, "Gesamtsumme", "sum(pf_amazon_bestellungpos.fItemPrice) as sumGesamt");
            head.RoundHeader = true;
            head.RoundAnzahlStellen = 2;
            head.SqlAggregation = true;
            head.Size = 48;
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(32, 0, "Account", "pf_user.cName");
            head.Size = 78;lHeaders.Add(head);
            head = new cylatroListViewExHeader(33, 0, "Anz Artikel", "sum(pf_amazon_bestellungpos.nQuantityPurchased) as AnzArtikel");
            head.StdVisible = false;
            head.SqlAggregation = true; lHeaders.Add(head);
            head = new cylatroListViewExHeader(34, 0, "Status", "pf_amazon_bestellung.nStatus");
            head.Size = 74;
            head.ValueMappings.pushValue("0", "offen");
            head.ValueMappings.pushValue("1", "Pending");
            head.ValueMappings.pushValue("5", "Storno");
            head.ValueMappings.pushValue("20", "übernommen");
            head.ValueMappings.pushValue("25", "Versand an Amazon gesendet");
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(35, 0, "Versandstatus", @"CASE
             WHEN cOrderStatus='PartiallyShipped' THEN 30
             WHEN cOrderStatus='Shipped' THEN 40
             ELSE 0
            END AS nVersandStatus");
            head.Size = 85;
            head.SqlAggregation = true;
            head.ValueMappings.pushValue("0", "nicht versendet");
            head.ValueMappings.pushValue("30", "teilversendet");
            head.ValueMappings.pushValue("40", "versendet");
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(36, 0, "Verkaufkanal", "pf_amazon_bestellung.cSalesChannel");
            head.StdVisible = false;
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(37, 0, "Fehlercode Versandbestätigung", "pf_amazon_bestellung.nErrorCode");
            head.StdVisible = false;
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(38, 0, "Fehler Versandbestätigung", "pf_amazon_bestellung.cErrorMessage");
            head.StdVisible = false;
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(39, 0, "FBA", "pf_amazon_bestellung.nFBA");
            head.StdVisible = false;
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(40, 0, "FBA Versandland", "pf_amazon_bestellung.cVersandlandISO");
            head.StdVisible = false;
            lHeaders.Add(head);
            this.lvBestellungen.setListViewHeader(lHeaders);
            List<cylatroListViewExColor> lColors = new List<cylatroListViewExColor>();
            cylatroListViewExColor color = new cylatroListViewExColor(1, 0, this.lvBestellungen.ListViewID, "Versandstatus",
                                                              @"CASE
                                                     WHEN pf_amazon_bestellung.cOrderStatus = 'Pending' THEN 80
                                                     WHEN pf_amazon_bestellung.nFBA = 1 THEN 100
                                                     WHEN pf_amazon_bestellung.nStatus = 5 THEN 90
                                                     WHEN SUM(pf_amazon_bestellung.nErrorCode) > 0 OR SUM(pf_amazon_bestellungpos.nErrorCode) > 0 THEN 50
                                                     WHEN pf_amazon_bestellung.nStatus=0 THEN 0
                                                     WHEN pf_amazon_bestellung.cOrderStatus='PartiallyShipped' THEN 30
                                                     WHEN pf_amazon_bestellung.cOrderStatus='Shipped' THEN 40
                                                     ELSE -1
                                                END AS col1", "");
            color.Member = "col1";
            color.addColor(new cylatroListViewExSubColorObject(1, Color.Yellow, "0", "Status offen"));
            color.addColor(new cylatroListViewExSubColorObject(2, Color.GreenYellow, "30", "Teilversendet"));
            color.addColor(new cylatroListViewExSubColorObject(3, Color.LightGreen, "40", "Versendet"));
            color.addColor(new cylatroListViewExSubColorObject(4, Color.LightSalmon, "50", "Fehler von Amazon bei Versandbestätigung"));
            color.addColor(new cylatroListViewExSubColorObject(5, Color.LightCyan, "100", "Amazon FBA Bestellung (EFN)"));
            color.addColor(new cylatroListViewExSubColorObject(6, Color.OrangeRed, "90", "Stornierte Bestellung"));
            color.addColor(new cylatroListViewExSubColorObject(7, Color.LightGray, "80", "Unbestätigte und unvollständige Bestellung (Pending) - auf Freigabe von Amazon wartend"));

            lColors.Add(color);
            
            color = new cylatroListViewExColor(2, 1, this.lvBestellungen.ListViewID, "Geschenkverpackung oder Grußtext",
                                                              @"CASE
                                                     WHEN pf_amazon_bestellungpos.nGeschenk > 0 THEN 1
                                                     ELSE 0
                                                END AS col2","");
            color.addColor(new cylatroListViewExSubColorObject(1, Color.LightSkyBlue, "1", "Geschenkverpackung oder Grußtext vorhanden"));
            lColors.Add(color);
            this.lvBestellungen.setListViewColors(lColors);
            
            List<cylatroListViewExFilter> lFilters = new List<cylatroListViewExFilter>();
            cylatroListViewExFilter filter = new cylatroListViewExFilter("ArtikelSuche", this.tbSucheBestellPos);

            filter.addJoinSQL("LEFT JOIN tartikel ON tartikel.cArtNr=pf_amazon_bestellungpos.cArtNr AND tartikel.cAktiv='Y'");
            filter.addJoinSQL("JOIN tSpracheUsed ON tSpracheUsed.nStandard = 1");
            filter.addJoinSQL(@"LEFT JOIN tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1");
            filter.addWhereSQL(@"pf_amazon_bestellungpos.cArtNr");
            filter.addWhereSQL(@"pf_amazon_bestellungpos.cName");
            filter.addWhereSQL(@"tArtikelBeschreibung.cName");
            filter.Operation = cylatroListViewExFilterOperation.StringEnthält;
            lFilters.Add(filter);

            filter = new cylatroListViewExFilter("Nicht gelöscht", @"pf_amazon_bestellung.nDeleted=0");
            lFilters.Add(filter);

            filter = new cylatroListViewExFilter("Kein eigener MC FBA", @"pf_amazon_bestellung.kFulfillmentAuftrag=0");
            lFilters.Add(filter);

            filter = new cylatroListViewExFilter("BestellNr", this.tbSucheBestellung);
            filter.addWhereSQL(@"pf_amazon_bestellung.cOrderId");
            filter.addWhereSQL(@"pf_amazon_bestellung.cBuyerName");
            filter.addWhereSQL(@"pf_amazon_bestellung.cRecipientName");
            filter.addWhereSQL(@"pf_amazon_bestellung.cBuyerEmail");
            filter.Operation = cylatroListViewExFilterOperation.StringEnthält;
            lFilters.Add(filter);

            List<cylatroFilterComboBoxItem> items = new List<cylatroFilterComboBoxItem>();
            items.Add(new cylatroFilterComboBoxItem("Alle Status", "-1"));
            items.Add(new cylatroFilterComboBoxItem("Offen", 0));
            items[items.Count - 1].AddSQLWhere("pf_amazon_bestellung.nStatus=" + items[items.Count - 1].Value);
            items.Add(new cylatroFilterComboBoxItem("übernommen", 20));
            items[items.Count - 1].AddSQLWhere("pf_amazon_bestellung.nStatus=" + items[items.Count - 1].Value + " AND pf_amazon_bestellung.cOrderStatus='Unshipped'");
            items.Add(new cylatroFilterComboBoxItem("Nicht Pending", 7));
            items[items.Count - 1].AddSQLWhere("pf_amazon_bestellung.cOrderStatus!='Pending'");
            items.Add(new cylatroFilterComboBoxItem("Pending", 6));
            items[items.Count - 1].AddSQLWhere("pf_amazon_bestellung.cOrderStatus='Pending'");
            items.Add(new cylatroFilterComboBoxItem("Nicht versendet", 0));
            items[items.Count - 1].AddSQLWhere("pf_amazon_bestellung.cOrderStatus='Unshipped'");
            items.Add(new cylatroFilterComboBoxItem("Teilversendet", 1));
            items[items.Count - 1].AddSQLWhere("pf_amazon_bestellung.cOrderStatus='PartiallyShipped'");
            items.Add(new cylatroFilterComboBoxItem("Versendet", 2));
            items[items.Count - 1].AddSQLWhere("pf_amazon_bestellung.cOrderStatus='Shipped'");
            items.Add(new cylatroFilterComboBoxItem("Versand an Amazon gesendet", 3));
            items[items.Count - 1].AddSQLWhere("pf_amazon_bestellung.nStatus=25");
            items.Add(new cylatroFilterComboBoxItem("Storniert", 4));
            items[items.Count - 1].AddSQLWhere("pf_amazon_bestellung.nStatus=5");
            items.Add(new cylatroFilterComboBoxItem("FBA", 5));
            items[items.Count - 1].AddSQLWhere("pf_amazon_bestellung.nFBA=1");
            items.Add(new cylatroFilterComboBoxItem("Nicht FBA", 8));
            items[items.Count - 1].AddSQLWhere("pf_amazon_bestellung.nFBA=0");
			
            foreach (var item in items)
            {
                this.cmbStatus.Items.Add(item);
            }
			cmbStatus.SelectedIndex = 0;
			
            filter = new cylatroListViewExFilter("Status", this.cmbStatus);
            lFilters.Add(filter);

            cmbAccount.Init(talteNor.cylatroListViewEx.ComboBoxDataSet.ComboBoxSelect.AmazonAccount, true, "pf_amazon_bestellung.kUser", "21");
            filter = new cylatroListViewExFilter("Account", this.cmbAccount);
            lFilters.Add(filter);

            this.dtfDatum.ComboBox = this.cmbLimit;
            this.dtfDatum.InitFilter("pf_amazon_bestellung", "dPurchaseDate");
            lFilters.Add(this.dtfDatum.Filter);

            this.lvBestellungen.setFilters(lFilters);

            List<cylatroListViewExSummary> lSummaries = new List<talteNor.cylatroListViewEx.cylatroListViewExSummary>();
            cylatroListViewExSummary sum = new cylatroListViewExSummary(1, "Anzahl Bestellungen", true, false);
            sum.setSQLHandler("pf_amazon_bestellung.kAmazonBestellung", "count(*)");
            sum.RoundStellen = 0; sum.Round = true; lSummaries.Add(sum);
            sum = new cylatroListViewExSummary(2, "Anzahl Positionen", true, true);
            sum.setSQLHandler("count(*) as AnzPos", "sum(AnzPos)");
            sum.RoundStellen = 0; sum.Round = true; lSummaries.Add(sum);
            sum = new cylatroListViewExSummary(3, "Gesamtsumme", true, true);
            sum.setSQLHandler("round(sum(pf_amazon_bestellungpos.fItemPrice),2) as sumGesamt", "round(sum(sumGesamt),2)");
            sum.RoundStellen = 4;
            sum.Round = true;
            lSummaries.Add(sum);
            sum = new cylatroListViewExSummary(4, "Ø Bestellsumme", true, true);
            sum.setSQLHandler("round(sum(pf_amazon_bestellungpos.fItemPrice),2) as avgGesamt", "round(avg(avgGesamt),2)");
            sum.RoundStellen = 4;
            sum.Round = true;
            lSummaries.Add(sum);
            sum = new cylatroListViewExSummary(5, "Gesamtversand", true, false);
            sum.setSQLHandler("pf_amazon_bestellung.fVersandkosten", "round(sum(fVersandkosten),2)");
            sum.RoundStellen = 4; sum.Round = true; lSummaries.Add(sum);
            sum = new cylatroListViewExSummary(6, "Ø Versand", true, true);
            sum.setSQLHandler("pf_amazon_bestellung.fVersandkosten as avgVersand", "round(avg(avgVersand),2)");
            sum.RoundStellen = 4; sum.Round = true; lSummaries.Add(sum);
            this.lvBestellungen.SummaryControl = this.lblSummary;
            this.lvBestellungen.setListViewSummaries(lSummaries);

            this.lvBestellPos.ListViewID = 4;
            this.lvBestellPos.cylatroObjectType = typeof(cylatroPf_amazon_bestellungpos);
            this.lvBestellPos.addSqlOverfillMember("pf_amazon_bestellungpos.kAmazonBestellungPos");
            this.lvBestellPos.addSqlOverfillMember("pf_amazon_bestellungpos.kAmazonBestellung");
            this.lvBestellPos.SQLFrame = @"#SELECT# 
FROM pf_amazon_bestellungpos
LEFT JOIN pf_amazon_bestellung_versand ON pf_amazon_bestellung_versand.kAmazonBestellungPos = pf_amazon_bestellungpos.kAmazonBestellungPos
#WHERE#
#GROUPBY#";

            lHeaders = new List<cylatroListViewExHeader>();
            head = new cylatroListViewExHeader(1, 0, "Artikelname", "pf_amazon_bestellungpos.cName");
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(2, 0, "Artikelnummer", "pf_amazon_bestellungpos.cArtNr");
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(3, 0, "Menge", "pf_amazon_bestellungpos.nQuantityPurchased"); lHeaders.Add(head);
            head = new cylatroListViewExHeader(4, 0, "Einzelpreis", "round(pf_amazon_bestellungpos.fItemPrice / CASE WHEN pf_amazon_bestellungpos.nQuantityPurchased = 0 THEN 1 ELSE pf_amazon_bestellungpos.nQuantityPurchased END,2) AS fItemPrice");
            head.RoundHeader = true; head.RoundAnzahlStellen = 2; lHeaders.Add(head);
            head = new cylatroListViewExHeader(5, 0, "Versandstatus", @"CASE WHEN SUM(ISNULL(pf_amazon_bestellung_versand.nQuantity,0)) / CASE WHEN pf_amazon_bestellungpos.nQuantityPurchased = 0 THEN 1 ELSE pf_amazon_bestellungpos.nQuantityPurchased END >= 1 THEN 2
                                                                            WHEN SUM(ISNULL(pf_amazon_bestellung_versand.nQuantity,0)) / CASE WHEN pf_amazon_bestellungpos.nQuantityPurchased = 0 THEN 1 ELSE pf_amazon_bestellungpos.nQuantityPurchased END = 0 THEN 0
                                                                            ELSE 1
                                                                       END AS nVersandStatus");
            head.ValueMappings.pushValue("0", "nicht versendet");
            head.ValueMappings.pushValue("1", "teilversendet");
            head.ValueMappings.pushValue("2", "versendet");
            head.SqlAggregation = true;
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(6, 0, "Logistiker (FBA)", "pf_amazon_bestellungpos.cCarrier");
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(7, 0, "TrackingID (FBA)", "pf_amazon_bestellungpos.cTrackingNumber");
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(8, 0, "Voraus. Ankunft (FBA)", "pf_amazon_bestellungpos.dEstimatedArrivalDate");
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(9, 0, "Fulfillment Center", "pf_amazon_bestellungpos.cFulfillmentCenterId");
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(10, 0, "Fulfillment Channel", "pf_amazon_bestellungpos.cFulfillmentChannel");
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(11, 0, "Fehlercode Versandbestätigung", "pf_amazon_bestellungpos.nErrorCode");
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(12, 0, "Fehler Versandbestätigung", "pf_amazon_bestellungpos.cErrorMessage");
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(13, 0, "Geschenkverpackungkosten", "pf_amazon_bestellungpos.fGeschenkverpackungKosten");
            head.RoundHeader = true; head.RoundAnzahlStellen = 2; lHeaders.Add(head);
            head = new cylatroListViewExHeader(14, 0, "Geschenkverpackungtyp", "pf_amazon_bestellungpos.cGeschenkverpackungTyp");
            lHeaders.Add(head);
            head = new cylatroListViewExHeader(15, 0, "Geschenknachricht", "pf_amazon_bestellungpos.cGrusstext");
            lHeaders.Add(head);
            this.lvBestellPos.setListViewHeader(lHeaders);

            lColors = new List<cylatroListViewExColor>();
            color = new cylatroListViewExColor(1, 0, this.lvBestellPos.ListViewID, "Versandstatus",
                                                             @"CASE
WHEN pf_amazon_bestellungpos.nErrorCode > 0 THEN 50
WHEN SUM(ISNULL(pf_amazon_bestellung_versand.nQuantity,0)) / pf_amazon_bestellungpos.nQuantityPurchased = 1 THEN 1
ELSE -1
END AS col1", "");
            color.Member = "col1";
            color.addColor(new cylatroListViewExSubColorObject(1, Color.LightGreen, "1", "Position wurde versendet"));
            color.addColor(new cylatroListViewExSubColorObject(4, Color.LightSalmon, "50", "Fehler von Amazon bei Versandbestätigung"));
            lColors.Add(color);
            this.lvBestellPos.setListViewColors(lColors);

            this.oTextBoxFilterPos.initialValue = "0";
            this.oTextBoxFilterPos.Text = "-99";
            filter = new cylatroListViewExFilter("kBestellPos", this.oTextBoxFilterPos);
            filter.addWhereSQL("pf_amazon_bestellungpos.kAmazonBestellung");
            filter.Member = "kAmazonBestellung";
            this.lvBestellPos.addFilter(filter);

            if (this.cmbAccount.Items.Count == 1)
            {
                LockGUI();
            }
        }

        private void LockGUI()
        {
            this.tbSucheBestellPos.Enabled = this.tbSucheBestellung.Enabled = this.cmbAccount.Enabled = this.cmbLimit.Enabled = this.cmbStatus.Enabled = this.btnUebernehmen.Enabled = this.btnDetials.Enabled = this.btnFilterLoesen.Enabled = this.btnLoeschen.Enabled = this.btnVersandstatus.Enabled = this.btnSellerCentral.Enabled = false;
        }

        public void refreshData()
        {
            this.btnFilterLoesen_Click(null, null);
        }

        private void ShowOrderInSellerCentral()
        {
            if (this.lvBestellungen.SelectedIndices.Count != 1)
            {
                cylatroMessageBox.Show("Um eine Bestellung im Seller Central aufzurufen, muss genau eine Bestellung markiert sein.");
                return;
            }

            string url;
            foreach (cylatroPf_amazon_bestellung objBestellung in this.lvBestellungen.SelectedCYLATROObjects)
            {
                url = null;
                if (objBestellung.User.nPlattform == 52 || objBestellung.User.nPlattform == 53)
                {
                    cylatroMessageBox.Show("Diese Funktion unterstützt die Marktplätze USA und Canada leider nicht.");
                    return;
                }
                url = "https://sellercentral-europe.amazon.com/gp/orders-v2/details/277-6527032-1728808?ie=UTF8&orderID={0}";

                try
                {
                    url = string.Format(url, objBestellung.cOrderId);
                    System.Diagnostics.Process.Start(url);
                }
                catch (Exception)
                {
                    cylatroMessageBox.Show(string.Format("Es gab Probleme, die URL der Bestellung {0} zu öffnen", objBestellung.cOrderId));
                }
            }
        }

        private void WawiAuftragOeffnen()
        {
            cylatroPf_amazon_bestellung objBestellung = new cylatroPf_amazon_bestellung(this.lvBestellungen.SelectedCYLATROObjects[0].GetInt32OrDefault("kAmazonBestellung", -1));
            cylatroBestellungList oBestellListe = cylatroBestellungList.FindByInetBestellNr(objBestellung.cOrderId);
            if (!oBestellListe.Any())
            {
                cylatroMessageBox.Show("Diese Bestellung wurde noch nicht als Wawi Auftrag übernommen.");
                return;
            }
            CppConnector.Instance.AuftragBearbeiten(oBestellListe.Single().kBestellung, SourceWindow.Marktplatz);

        }

        private void btnFilterLoesen_Click(object sender, EventArgs e)
        {
            this.lvBestellungen.BeginUpdate();
            this.lvBestellPos.BeginUpdate();
            
            this.oTextBoxFilterPos.Text = "-99";
            this.tbSucheBestellPos.Text = this.tbSucheBestellPos.initialValue;
            this.tbSucheBestellung.Text = this.tbSucheBestellung.initialValue;
            this.cmbAccount.SelectedIndex = 0;
            this.cmbStatus.SelectedIndex = 0;

            this.lvBestellungen.EndUpdate();
            this.lvBestellPos.EndUpdate();

            this.lvBestellungen.refreshData(false);
            this.dtfDatum.reset();
        }

        private void AmazonBestellungenEx_ResizeEnd(object sender, EventArgs e)
        {
            if (this.Width > 980)
            {
                this.cmbLimit.Location = new Point(this.cmbStatus.Location.X - 156, this.cmbStatus.Location.Y);
                this.cmbLimit.Size = new Size(150, this.cmbLimit.Size.Height);
            }
            else
            {
                this.cmbLimit.Size = new Size(133, 23);
                this.cmbLimit.Location = new Point(330, 3);
            }
        }

        private void lvBestellungen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvBestellungen.SelectedIndices.Count == 0 || this.lvBestellungen.SelectedIndices.Count > 1)
            {
                this.oTextBoxFilterPos.Text = "-99";
            }
            else
            {
                cylatroObject objBestellung = this.lvBestellungen.SelectedCYLATROObjects[0];
                this.oTextBoxFilterPos.Text = objBestellung.GetStringOrDefault("kAmazonBestellung");
            }
            this.lvBestellPos.refreshData(false);
        }

        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            int iUebernommen = 0;
            foreach (cylatroObject objBestellung in this.lvBestellungen.SelectedCYLATROObjects)
            {
                cylatroPf_amazon_bestellung objBestellungX = new cylatroPf_amazon_bestellung();
                objBestellungX.fillFromDB(objBestellung.GetInt32OrDefault("kAmazonBestellung", -1));
                if (objBestellungX.GetStringOrDefault("dShipmentDate") == "")
                {
                    objBestellungX.SetValue("dShipmentDate", null);
                }
                switch (objBestellungX.erstelleBestellung())
                {
                    case 0:
                        iUebernommen++;
                        objBestellungX.nStatus = 20;
                        objBestellungX.updateInDB();
                        break;
                    case 1:
                        cylatroMessageBox.Show("Bestellung " + objBestellungX.cOrderId + " wurde bereits einmal übernommen!");
                        objBestellungX.nStatus = 20;
                        objBestellungX.updateInDB();
                        break;
                    case 2:
                        cylatroMessageBox.Show("DB-Fehler beim Speichern von Bestellung " + objBestellungX.cOrderId);
                        break;
                    case 3:
                        MessageBox.Show(@"Bestellungen im Status 'Pending' können nicht übernommen werden, da sie noch nicht von Amazon freigegeben wurden und keine Käuferdaten enthalten. Bitte warten Sie bis die Bestellung von Amazon freigegeben wird, dann wird diese Bestellung komplettiert und wird übernommen werden können. Pending Bestellungen werden eingelesen, damit Ihr Lagerbestand für diese Bestellungen reserviert wird, um Überverkäufe zu verhindern. Pending Bestellungen können vom Kunden oder Amazon storniert werden. Daher wird diese Bestellung nicht übernommen: " + objBestellungX.cOrderId);
                        break;
                    case 4:
                        MessageBox.Show(@"Stornierte können nicht übernommen werden. Daher wird diese Bestellung nicht übernommen: " + objBestellungX.cOrderId);
                        break;
                }
                this.lvBestellungen.refreshData(false);
            }

            cylatroMessageBox.Show("Es wurden " + iUebernommen.ToString() + " Bestellungen übernommen");
        }

        private void btnDetials_Click(object sender, EventArgs e)
        {
            if (this.lvBestellungen.SelectedIndices.Count == 1)
            {
                cylatroObject obj = this.lvBestellungen.SelectedCYLATROObjects[0];
                AmazonBestellungenDetails frmDetails = new AmazonBestellungenDetails(obj.GetStringOrDefault("kAmazonBestellung"));
                if (DialogResult.OK == frmDetails.ShowDialog())
                {
                    return;
                }
            }
            else
            {
                cylatroMessageBox.Show("Sie müssen für diese Funktion genau eine Bestellung auswählen.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void lvBestellungen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.btnDetials_Click(null, null);
        }

        private void btnLoeschen_Click(object sender, EventArgs e)
        {
            if (this.lvBestellungen.SelectedIndices.Count > 0)
            {
                string message = "";
                if (this.lvBestellungen.SelectedIndices.Count == 1)
                {
                    message = "Soll diese Bestellung wirklich aus dieser Liste gelöscht werden? Bei Amazon wird diese Bestellung dadurch nicht storniert.";
                }
                else
                {
                    message = "Sollen diese Bestellungen wirklich aus dieser Liste gelöscht werden? Bei Amazon werden diese Bestellungen dadurch nicht storniert.";
                }
                if (cylatroMessageBox.Show(message, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    foreach (cylatroObject objOrder in this.lvBestellungen.SelectedCYLATROObjects)
                    {
                        cylatroPf_amazon_bestellung objAmazonOrder = new cylatroPf_amazon_bestellung();
                        objAmazonOrder.fillFromCylatroObject(objOrder, prireTec.cylatroObject.CopyOptions.Nothing);
                        objAmazonOrder.FilledFromDB = true;
                        objAmazonOrder.nDeleted = 1;
                        objAmazonOrder.updateInDB();
                    }
                    this.lvBestellungen.refreshData(false);
                }
            }
        }

        private void btnVersandstatus_Click(object sender, EventArgs e)
        {
            if (this.lvBestellungen.SelectedIndices.Count > 0)
            {
                DialogResult result =
                    cylatroMessageBox.Show(@"Soll der Versandstatus wirklich manuell gesetzt und zu Amazon übertragen werden?

Standartmäßig wird der Versandauftrag in der Wawi generiert, wenn der Auftrag von Amazon übernommen wird.", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.Cancel) return;

                foreach (cylatroObject objOrder in this.lvBestellungen.SelectedCYLATROObjects)
                {
                    cylatroPf_amazon_bestellung objAmazonBestellung = new cylatroPf_amazon_bestellung();
                    objAmazonBestellung.fillFromDB(objOrder.GetInt32OrDefault("kAmazonBestellung", -1));
                    if (objAmazonBestellung.nStatus == 1)
                    {
                        cylatroMessageBox.Show("Bestellung " + objAmazonBestellung.cOrderId + " befindet sich im Pending Status. Diesen Bestellungen kann der Versandstatus nicht manuell gesetzt werden. Bitte warten Sie, bis diese Bestellung den Pending Status verlässt.");
                        continue;
                    }
                    else if (objAmazonBestellung.FilledFromDB && objAmazonBestellung.nFBA != 1)
                    {
                        AmazonBestellungVersandSetzen frmVersand = new AmazonBestellungVersandSetzen(objAmazonBestellung);
                        frmVersand.ShowDialog();
                    }
                }

                this.lvBestellungen.refreshData(false);
                this.lvBestellPos.refreshData(false);
            }
        }

        private void cmsLVBestellung_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.cmsLVBestellung.Close();
            switch (e.ClickedItem.Name)
            {
                case "tsmiUebernehmen":
                    this.btnUebernehmen_Click(null, null);
                    break;
                case "tsmiDetails":
                    this.btnDetials_Click(null, null);
                    break;
                case "tsmiDelete":
                    this.btnLoeschen_Click(null, null);
                    break;
                case "tsmiVersandstatus":
                    this.btnVersandstatus_Click(null, null);
                    break;
                case "tsmiShowOrder":
                    ShowOrderInSellerCentral();
                    break;
                case "tsmiWawiAuftragOeffnen":
                    WawiAuftragOeffnen();
                    break;
                default:
                    break;
            }
        }

        private void cmsLVBestellPos_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.cmsLVBestellPos.Close();
            switch (e.ClickedItem.Name)
            {
                case "tsmiVersand":
                    this.btnVersandstatus_Click(null, null);
                    break;
                case "tsmiAngebot":
                    if (this.lvBestellPos.SelectedIndices.Count == 1)
                    {
                        cylatroPf_amazon_bestellungpos objPos = (cylatroPf_amazon_bestellungpos)this.lvBestellPos.SelectedCYLATROObjects[0];
                        cylatroPf_amazon_bestellung objOrder = new cylatroPf_amazon_bestellung();
                        objOrder.fillFromDB(objPos.kAmazonBestellung);
                        string sqlStatement = string.Format(@"SELECT pf_amazon_angebot.cASIN1
FROM pf_amazon_angebot
WHERE pf_amazon_angebot.cSellerSKU = '{0}' AND pf_amazon_angebot.kUser = {1}", (objPos.cArtNr ?? string.Empty).Replace("'", "''"), objOrder.kUser);
                        cylatroObject objAngebot = new cylatroObject();
                        objAngebot.fillFromDB(sqlStatement, true);
                        System.Diagnostics.Process.Start("http://www." + miroDex.getPlattformIDByUser(objOrder.kUser) + "/gp/product/" + objAngebot.GetStringOrDefault("cASIN1"));
                    }
                    else
                    {
                        cylatroMessageBox.Show("Für das Aufrufen eines Artikels muss genau eine Bestellposition markiert sein.");
                    }

                    break;
                default:
                    break;
            }
        }

        private void AmazonBestellungenEx_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
                e.Handled = true;
        }

        private void btnSellerCentral_Click(object sender, EventArgs e)
        {
            ShowOrderInSellerCentral();
        }

        private void tsmiOpenArtikel_Click(object sender, EventArgs e)
        {
            if (lvBestellPos.SelectedCYLATROObjects.Any())
            {
                var position = (cylatroPf_amazon_bestellungpos)lvBestellPos.SelectedCYLATROObjects[0];
                if (lvBestellPos.SelectedCYLATROObjects[0].GetInt32OrDefault("kAmazonBestellungPos", -1) > 0)
                {
                    var bestellposition = new cylatroBestellpos();
                    bestellposition.fillByAmazonBestellPos(lvBestellPos.SelectedCYLATROObjects[0].GetInt32OrDefault("kAmazonBestellungPos", -1));
                    if (bestellposition.kBestellPos > 0)
                    {
                        if (bestellposition.tArtikel_kArtikel > 0)
                        {
                            CppConnector.Instance.ArtikelBearbeiten(bestellposition.tArtikel_kArtikel);
                        }
                        else if (!ControllerClasses.DbObjectController.ArtikelCtrl.TryOpenByArtikelnummer(position.cArtNr, this.lvBestellungen.SelectedCYLATROObjects[0].GetInt32OrDefault("kUser", 0)))
                        {
                            cylatroMessageBox.Show("Der markierte Artikel kann nicht geöffnet werden.\r\nEntweder wurde der Artikel gelöscht, oder es handelt sich um eine Freiposition.");
                        }
                    }
                    else
                    {
                        if (!ControllerClasses.DbObjectController.ArtikelCtrl.TryOpenByArtikelnummer(position.cArtNr, this.lvBestellungen.SelectedCYLATROObjects[0].GetInt32OrDefault("kUser", 0)))
                        {
                            cylatroMessageBox.Show("Der markierte Artikel kann nicht geöffnet werden.");
                        }
                    }
                }
                else
                {
                    if (!ControllerClasses.DbObjectController.ArtikelCtrl.TryOpenByArtikelnummer(position.cArtNr, this.lvBestellungen.SelectedCYLATROObjects[0].GetInt32OrDefault("kUser", 0)))
                    {
                        cylatroMessageBox.Show("Der markierte Artikel kann nicht geöffnet werden.");
                    }
                }
            }
        }
    }
}
