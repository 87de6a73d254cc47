using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using melveFen.CallbackForms;
using privaNix;
using System.Drawing;
using System.ComponentModel;
using talteNor;
using prireTec;
using lanvaFen;

namespace melveFen.Forms.Ebay.zzALTMassenaenderung
{
    public partial class EbayLaufendeAngeboteAendernMassenupdate : cylatroDialog
    {
        #region Deklarationen

        //Tooltip
        ToolTip tTip = new ToolTip();

        //interne Variablen/Hilfsvariablen
        private SpaltenInfo                      oSpaltInfo;
        private List<SpaltenInfo>                dbSpaltenInfo       = new List<SpaltenInfo>();
        private Dictionary<int, string>          dbLog               = new Dictionary<int,string>();
        private List<talteNor.cylatroListViewHeader> lHeader          = new List<cylatroListViewHeader>();
        private Dictionary<string, string>       cSQLUpdateFelderDic = new Dictionary<string, string>();
        private List<int>                        lAngeboteOhnePayPalAdresse = new List<int>();

        private string                           cSQLWhere;
        private string                           cSQLOrderBy;
        private int                              iSelectedRowsToChangeCounter;
        private VersandInfo                      oVersandInfo;
        private int                              iAnsicht;

        //AnzeigeFilter
        private string cFilter;
        private string cVerkaufteMengeFilter;
        private string cPreviewFilter;
        private string cCategoryFilter;
        private string cPayPalFilter;
        #endregion Deklarationen

        #region Konstruktor
        public EbayLaufendeAngeboteAendernMassenupdate(int pAnsicht)
        {
            InitializeComponent();
            iAnsicht = pAnsicht;

            switch (pAnsicht)
            {
                case 1:
                    cFilter                  = "Type = 'L' AND Status = 3 AND Sent = 'Y' AND kPlanung = 0 AND ListingType = 'FixedPriceItem' AND ItemID IS NOT NULL";
                    cVerkaufteMengeFilter    = "SELECT SUM(ebay_transaction.QuantityPurchased) FROM ebay_transaction LEFT JOIN ebay_item ON ebay_item.ItemId = ebay_transaction.ItemId WHERE ebay_item.Type = 'L' AND ebay_item.Status = 3 AND ebay_item.Sent = 'Y' AND ebay_item.kPlanung = 0 AND ebay_item.ListingType = 'FixedPriceItem' AND ebay_item.ItemID IS NOT NULL AND ebay_item.kItem = ";
                    cPreviewFilter           = "ebay_item.Type = 'L' AND ebay_item.Status = 3 AND ebay_item.Sent = 'Y' AND ebay_item.kPlanung = 0 AND ebay_item.ListingType = 'FixedPriceItem' AND ebay_item.ItemID IS NOT NULL ";
                    cCategoryFilter          = "SELECT ebay_de_categories.CategoryId, ebay_de_categories.CategoryParentId, ebay_de_categories.CategoryName, ebay_item.kItem FROM ebay_de_categories INNER JOIN ebay_item ON ebay_de_categories.CategoryId = ebay_item.PrimaryCategoryId WHERE (ebay_item.Type = 'L') AND (ebay_item.Status = 3) AND (ebay_item.Sent = 'Y') AND (ebay_item.kPlanung = 0) AND (ebay_item.ItemID IS NOT NULL)";
                    cPayPalFilter            = "WHERE ebay_item.Type = 'L' AND ebay_item.Status = 3 AND ebay_item.Sent = 'Y' AND ebay_item.kPlanung = 0 AND ebay_item.ListingType = 'FixedPriceItem' AND ebay_item.ItemID IS NOT NULL AND (ebay_item.PayPalEmailAddress IS NULL OR ebay_item.PayPalEmailAddress = '') AND ebay_item.kItem = ";
                    break;
                case 2:
                    cylatroDialogHeader1.Text        = "Ebay-Angebotsvorlagen Massenupdate";
                    cylatroDialogHeader1.Description = "Hier können Sie große Datenmengen, von Ebay-Angebotsvorlagen, schnell und bequem ändern.";
                    cFilter                      = "ebay_item.Type = 'V' AND ebay_item.Status != 88";
                    cVerkaufteMengeFilter        = "SELECT SUM(ebay_transaction.QuantityPurchased) FROM ebay_transaction LEFT JOIN ebay_item ON ebay_item.ItemId = ebay_transaction.ItemId WHERE ebay_item.Type = 'V' AND ebay_item.Status != 88 AND ebay_item.kItem = ";
                    cPreviewFilter               = "ebay_item.Type = 'V' AND ebay_item.Status != 88 ";
                    cCategoryFilter              = "SELECT ebay_de_categories.CategoryId, ebay_de_categories.CategoryParentId, ebay_de_categories.CategoryName, ebay_item.kItem FROM ebay_de_categories INNER JOIN ebay_item ON ebay_de_categories.CategoryId = ebay_item.PrimaryCategoryId WHERE (ebay_item.Type = 'V') AND (ebay_item.Status != 88)";
                    cPayPalFilter                = "WHERE ebay_item.Type = 'V' AND ebay_item.Status != 88 AND (ebay_item.PayPalEmailAddress IS NULL OR ebay_item.PayPalEmailAddress = '') AND ebay_item.kItem = ";
                    this.Text                    = "Ebay-Angebotsvorlagen Massenupdate";
                    break;
            }
            DialogResult = DialogResult.None;
            fillComboBoxes();
            createListViews();
            loadCategoryTreeInfo();
            setToolTips();
        }
        #endregion

        #region Init
        private void setToolTips()
        {
            tTip.SetToolTip(btAlleAngebote, "Klicken Sie hier um alle Angebote zu markieren.");
            tTip.SetToolTip(btKeineAngebote, "Klicken Sie hier um alle Angebote zu demarkieren.");
        }
        private void fillComboBoxes()
        {
            cbAscDesc.Items.Add("absteigend");
            cbAscDesc.Items.Add("aufsteigend");
            cbAscDesc.SelectedIndex = 0;

            cbDatenbankfeld_lv.Items.Add("nicht zugeordnet");

            Dictionary<string, string> dictionary;

            // ebayItem
            SpaltenInfo spInfo = new SpaltenInfo("ebay_item.Title", "Angebotstitel", "varchar", "", 55);
            dbSpaltenInfo.Add(spInfo);

            spInfo = new SpaltenInfo("ebay_item.Templatename", "Vorlagenname", "varchar", "", 255);
            dbSpaltenInfo.Add(spInfo);

            spInfo = new SpaltenInfo("ebay_item.ItemID", "Auktionsnummer", "varchar", "", 255);
            dbSpaltenInfo.Add(spInfo);

            spInfo = new SpaltenInfo("ebay_item.StartPrice", "Preis", "real", "", -1);
            dbSpaltenInfo.Add(spInfo);

            spInfo = new SpaltenInfo("ebay_item.Quantity", "Menge", "int", "+", -1);
            dbSpaltenInfo.Add(spInfo);

            spInfo = new SpaltenInfo("ebay_item.PayPalEmailAddress", "PayPalEMail", "varchar", "", 255);
            dbSpaltenInfo.Add(spInfo);

            dictionary = new Dictionary<string, string>();
            dictionary.Add("Ja", "1");
            dictionary.Add("Nein", "0");

            spInfo = new SpaltenInfo("ebay_item.CategoryMappingAllowed", "Verknüpfung zu Katalogdaten", "int", "", -1,
                SpaltenInfo.InputControls.ComboBox, dictionary);
            dbSpaltenInfo.Add(spInfo);

            spInfo = new SpaltenInfo("ebay_item.Location", "Artikelstandort", "varchar", "", 255);
            dbSpaltenInfo.Add(spInfo);

            spInfo = new SpaltenInfo("ebay_item.PostalCode", "PLZ", "varchar", "", 50);
            dbSpaltenInfo.Add(spInfo);
            
            dictionary = new Dictionary<string, string>();
            DataTable optionenTab = DB.getDataRows(string.Format("SELECT cName,cISO FROM tland"));
            foreach (DataRow dr in optionenTab.Rows)
            {
                if (!dictionary.ContainsKey(dr[0].ToString()))
                    dictionary.Add(dr[0].ToString(), dr[1].ToString());
            }

            spInfo = new SpaltenInfo("ebay_item.Country", "Land", "varchar", "", 255,
                SpaltenInfo.InputControls.ComboBox, dictionary);
            dbSpaltenInfo.Add(spInfo);

            dictionary = new Dictionary<string, string>();
            dictionary.Add("01", "1");
            dictionary.Add("02", "2");
            dictionary.Add("03", "3");
            dictionary.Add("04", "4");
            dictionary.Add("05", "5");
            dictionary.Add("06", "6");
            dictionary.Add("07", "7");
            dictionary.Add("10", "10");
            dictionary.Add("15", "15");
            dictionary.Add("20", "20");
            spInfo = new SpaltenInfo("ebay_item.DispatchTimeMax", "Bearbeitungszeit", "int", "", -1, 
                SpaltenInfo.InputControls.ComboBox, dictionary);
            dbSpaltenInfo.Add(spInfo);

            dictionary = new Dictionary<string, string>();
            dictionary.Add("Ja", "1");
            dictionary.Add("Nein", "0");

            spInfo = new SpaltenInfo("ebay_item.GetItFast", "Schnellversand", "int", "", -1,
                SpaltenInfo.InputControls.ComboBox, dictionary);
            dbSpaltenInfo.Add(spInfo);

            spInfo = new SpaltenInfo("ebay_beschreibungstemplate.PaymentInstructions", "Zahlungshinweis", "varchar", "", -1, 
                SpaltenInfo.InputControls.TextBoxEditor);
            dbSpaltenInfo.Add(spInfo);

            dictionary = new Dictionary<string, string>();
            dictionary.Add("Ja", "1");
            dictionary.Add("Nein", "0");

            spInfo = new SpaltenInfo("ebay_item.nReturnPolicy", "Rücknahme akzeptiert", "int", "", -1,
                SpaltenInfo.InputControls.ComboBox, dictionary);
            dbSpaltenInfo.Add(spInfo);

            dictionary = new Dictionary<string, string>();
            dictionary.Add("Ja", "SellerPays");
            dictionary.Add("Nein", "BuyerPays");

            spInfo = new SpaltenInfo("ebay_item.shippingterms", "Versandkosten übernimmt Verkäufer ?", "varchar", "", -1,
                SpaltenInfo.InputControls.ComboBox, dictionary);
            dbSpaltenInfo.Add(spInfo);

            dictionary = new Dictionary<string, string>();
            dictionary.Add("kein", "NoHitCounter");
            dictionary.Add("Basic Style", "BasicStyle");
            dictionary.Add("Retro Style", "RetroStyle");
            spInfo = new SpaltenInfo("ebay_item.hitcounter", "Besucherzähler", "varchar", "", -1,
                SpaltenInfo.InputControls.ComboBox, dictionary);
            dbSpaltenInfo.Add(spInfo);

            dictionary = new Dictionary<string, string>();
            DataTable version = DB.getDataRows(string.Format("SELECT DISTINCT DiscountProfileName, DiscountProfileID FROM ebay_shippingprofiles"));
            foreach (DataRow dr in version.Rows)
            {
                if (!dictionary.ContainsKey(dr[0].ToString()))
                    dictionary.Add(dr[0].ToString(), dr[1].ToString());
            }
            spInfo = new SpaltenInfo("ebay_item.DiscountProfileID", "Versandregel(Inland)", "varchar", "", 255,
                SpaltenInfo.InputControls.ComboBox, dictionary);
            dbSpaltenInfo.Add(spInfo);

            dictionary = new Dictionary<string, string>();
            foreach (DataRow dr in version.Rows)
            {
                if (!dictionary.ContainsKey(dr[0].ToString()))
                    dictionary.Add(dr[0].ToString(), dr[1].ToString());
            }
            spInfo = new SpaltenInfo("ebay_item.DiscountProfileIDInt", "Versandregel(International)", "varchar", "", 255,
                SpaltenInfo.InputControls.ComboBox, dictionary);
            dbSpaltenInfo.Add(spInfo);

            spInfo = new SpaltenInfo("ebay_item.StartTime", "Startzeit", "char", "date", -1, 
                SpaltenInfo.InputControls.DateTimePicker);
            dbSpaltenInfo.Add(spInfo);

            spInfo = new SpaltenInfo("ebay_item.EndTime", "Endzeit", "char", "date", -1, 
                SpaltenInfo.InputControls.DateTimePicker);
            dbSpaltenInfo.Add(spInfo);

            spInfo = new SpaltenInfo("ebay_user.Name", "Benutzer", "varchar", "", -1);
            dbSpaltenInfo.Add(spInfo);

            foreach (SpaltenInfo spInf in dbSpaltenInfo)
            {
                cbDatenbankfeld_lv.Items.Add(spInf.dbSpaltenBezeichnung);
                cbSortField.Items.Add(spInf.dbSpaltenBezeichnung);
            }
            cbSortField.SelectedIndex = 0;
        }
        private void createListViews()
        {

            lvFilterregeln.View = View.Details;

            //**********************************************
            // Tab "geänderte Angebote"
            //**********************************************
            lvLog.addSQLPK("ebay_item.kItem");
            lvLog.setSQLFrame(@"#SELECT# 
                FROM ebay_item RIGHT OUTER JOIN ebay_geaenderte_laufende_angebote ON ebay_item.kItem = ebay_geaenderte_laufende_angebote.kItem
                #WHERE#           
                #GROUPBY#");

            lvLog.addFilter(new talteNor.cylatroFilter(cFilter));

            lHeader.Add(new cylatroListViewHeader(1,  0,    "Int.Nr."                 , "ebay_item.kItem"           ,         true,   OrderBy.Both,   false,     true,  80, HorizontalAlignment.Right));
            lHeader.Add(new cylatroListViewHeader(2,  1,    "Angebotstitel"           , "ebay_item.Title"           ,         true,   OrderBy.Both,   false,     true, 200, HorizontalAlignment.Left));
            lHeader.Add(new cylatroListViewHeader(3,  2,    "Vorlagenname"            , "ebay_item.Templatename"    ,         true,   OrderBy.Both,   false,     true, 150, HorizontalAlignment.Left));
            lHeader.Add(new cylatroListViewHeader(4,  3,    "Untertitel"              , "ebay_item.SubTitle"        ,         true,   OrderBy.Both,   false,     true, 130, HorizontalAlignment.Left));
            lHeader.Add(new cylatroListViewHeader(5,  4,    "Menge"                   , "ebay_item.Quantity as Quantity",     true,   OrderBy.Both,   false,     true,  80, HorizontalAlignment.Right));
            lHeader.Add(new cylatroListViewHeader(6,  5,    "Preis"                   , "ebay_item.StartPrice"      ,         true,   OrderBy.Both,   false,     true,  80, HorizontalAlignment.Right){RoundHeader=true,RoundAnzahlStellen=2});
            lHeader.Add(new cylatroListViewHeader(7,  6,    "Mindestpreis"            , "ebay_item.ReservePrice"    ,         true,   OrderBy.Both,   false,     true,  80, HorizontalAlignment.Right){RoundHeader=true,RoundAnzahlStellen=2});
            lHeader.Add(new cylatroListViewHeader(8,  7,    "Sofortkaufpreis"         , "ebay_item.BuyItNowPrice"   ,         true,   OrderBy.Both,   false,     true,  80, HorizontalAlignment.Right){RoundHeader=true,RoundAnzahlStellen=2});
            lHeader.Add(new cylatroListViewHeader(9,  8,    "Währung"                 , "ebay_item.Currency"        ,         true,   OrderBy.Both,   false,     true,  70, HorizontalAlignment.Left));
            lHeader.Add(new cylatroListViewHeader(10, 9,    "Artikelstandort"         , "ebay_item.Location"        ,         true,   OrderBy.Both,   false,     true, 130, HorizontalAlignment.Left));
            lHeader.Add(new cylatroListViewHeader(11, 10,   "PLZ"                     , "ebay_item.PostalCode"      ,         true,   OrderBy.Both,   false,     true,  70, HorizontalAlignment.Right));
            lHeader.Add(new cylatroListViewHeader(12, 11,   "Land"                    , "ebay_item.Site"            ,         true,   OrderBy.Both,   false,     true, 130, HorizontalAlignment.Left));
            lHeader.Add(new cylatroListViewHeader(13, 12,   "Angebotsdauer"           , "ebay_item.ListingDuration" ,         true,   OrderBy.Both,   false,     true,  85, HorizontalAlignment.Left));
            lHeader.Add(new cylatroListViewHeader(14, 13,   "PayPalEMail"             , "ebay_item.paypalemailaddress",       true,   OrderBy.Both,   false,     true, 150, HorizontalAlignment.Left));

            lvLog.setListViewHeader(lHeader, 0);
            lvLog.generateEnabledHeaders();
            lvLog.showHeaders();
            lvLog.refreshData();

            tabPage2.Text = string.Format("Geänderte Angebote ({0})", lvLog.getArrLVI().Length);

            //*************************************
            // Tab "Angebote zur Änderung"
            //*************************************
            lvUpdate.addSQLPK("ebay_item.kItem");
            lvUpdate.setSQLFrame(@"#SELECT# FROM ebay_item 
                                          LEFT JOIN ebay_beschreibungstemplate ON ebay_beschreibungstemplate.kItem = ebay_item.kItem 
                                          LEFT JOIN ebay_user ON ebay_item.kEbayuser = ebay_user.kEbayuser
                                          LEFT JOIN tArtikel ON tArtikel.kArtikel = ebay_item.kArtikel 
                                          #WHERE# #GROUPBY#");
            
            lvUpdate.setListViewHeader(lHeader, 1);
            lvUpdate.generateEnabledHeaders();
            lvUpdate.showHeaders();
        }
        #endregion

        #region Methods
        private static string sqlEscape(string pWert)
        {
            return pWert == null ? null : pWert.Replace("'", "''");
        }

        private static string sqlZahl(string pWert)
        {
            string wert = pWert.Replace(',', '.');
            decimal zahl;
            if (decimal.TryParse(wert, NumberStyles.Float, CultureInfo.InvariantCulture, out zahl))
                return zahl.ToString(CultureInfo.InvariantCulture);
            return string.Format("'{0}'", sqlEscape(wert));
        }

        private string getDBFieldFromList(string pSpaltenbezeichnung)
        {
            var found = dbSpaltenInfo.Find(e => e.dbSpaltenBezeichnung == pSpaltenbezeichnung);
            return found.dbSpalteName;
        }

        private SpaltenInfo getSpaltenInfo(string pSpaltenbezeichnung)
        {
            var found = dbSpaltenInfo.Find(e => e.dbSpaltenBezeichnung == pSpaltenbezeichnung);
            return found;
        }

        private void setAllCheckBoxes(bool pChecked)
        {
            dbLog.Clear();

            if (pChecked)
            {
                for (int i = 0; i < lvUpdate.Items.Count; i++)
                {
                    ListViewItem lvi = lvUpdate.Items[i];
                    lvi.Checked = pChecked;

                    if (!dbLog.ContainsKey(int.Parse(lvi.SubItems[0].Text)))
                        dbLog.Add(int.Parse(lvi.SubItems[0].Text), lvi.SubItems[1].Text); //kItem(0);Title(1)
                }

                if (lvUpdate.Items.Count > 0)
                    btUpdate.Enabled = true;

                lvUpdate.Refresh();
            }
            else
            {
                for (int i = 0; i < lvUpdate.Items.Count; i++)
                {
                    ListViewItem lvi = lvUpdate.Items[i];
                    lvi.Checked = pChecked;
                }
                lvUpdate.Refresh();
                btUpdate.Enabled = false;
            }
        }

        private ListViewItem GetItemFromPoint(ListView listView, Point mousePosition)
        {
            Point localPoint = listView.PointToClient(mousePosition);
            return listView.GetItemAt(localPoint.X, localPoint.Y);
        }

        private ComboBox getNormalOperations(ListViewItem lvi, ComboBox cb)
        {
            cb.Items.Clear();

            if (lvi.Tag != null)
            {
                switch (((lvi.Tag) as SpaltenInfo).dbSpalteTyp)
                {
                    case "int":
                    case "int8":
                    case "int16":
                    case "int32":
                    case "int64":
                    case "real":
                        if (((lvi.Tag) as SpaltenInfo).dbValidation == "bool01")
                        {
                            cb.Items.Add(new BasicItem(Global.getOperatorName("10"), "10"));
                            cb.Items.Add(new BasicItem(Global.getOperatorName("11"), "11"));
                        }
                        else
                        {
                            cb.Items.Add(new BasicItem(Global.getOperatorName("20"), "20"));
                            cb.Items.Add(new BasicItem(Global.getOperatorName("22"), "22"));
                            cb.Items.Add(new BasicItem(Global.getOperatorName("21"), "21"));
                        }
                        break;
                    case "char":
                    case "text":
                    case "varchar":
                    case "image":
                        if (((lvi.Tag) as SpaltenInfo).dbValidation == "bool")
                        {
                            cb.Items.Add(new BasicItem(Global.getOperatorName("30"), "30"));
                            cb.Items.Add(new BasicItem(Global.getOperatorName("31"), "31"));
                        }
                        else if (((lvi.Tag) as SpaltenInfo).dbValidation == "date")
                        {
                            cb.Items.Add(new BasicItem(Global.getOperatorName("41"), "41"));
                            cb.Items.Add(new BasicItem(Global.getOperatorName("40"), "40"));
                            cb.Items.Add(new BasicItem(Global.getOperatorName("42"), "42"));
                        }
                        else
                        {
                            cb.Items.Add(new BasicItem(Global.getOperatorName("50"), "50"));
                            cb.Items.Add(new BasicItem(Global.getOperatorName("56"), "56"));
                            cb.Items.Add(new BasicItem(Global.getOperatorName("51"), "51"));
                            cb.Items.Add(new BasicItem(Global.getOperatorName("57"), "57"));
                            cb.Items.Add(new BasicItem(Global.getOperatorName("52"), "52"));
                            cb.Items.Add(new BasicItem(Global.getOperatorName("58"), "58"));
                            cb.Items.Add(new BasicItem(Global.getOperatorName("53"), "53"));
                            cb.Items.Add(new BasicItem(Global.getOperatorName("59"), "59"));
                            cb.Items.Add(new BasicItem(Global.getOperatorName("54"), "54"));
                            cb.Items.Add(new BasicItem(Global.getOperatorName("55"), "55"));
                        }
                        break;
                }
            }

            if (cb.Items.Count == 0)
                cb.Items.Add("nicht zugeordnet");

            return cb;
        }

        private void setSpecialOperations(string pSpaltenTyp)
        {
            switch (pSpaltenTyp)
            {
                case "int":
                case "int8":
                case "int16":
                case "int32":
                case "int64":
                case "real":
                    cbOperation_lv.Items.Add(new BasicItem(Global.getOperatorName("21"), "21"));
                    break;
                case "char":
                case "text":
                case "varchar":
                case "image":
                    cbOperation_lv.Items.Add(new BasicItem(Global.getOperatorName("53"), "53"));
                    break;
                default:
                    break;
            }
        }

        private string getOperator(string pOperation, string pWert)
        {
            DateTime dt;

            if (DateTime.TryParse(pWert, out dt) && (pOperation == "vor dem" || pOperation == "nach dem" || pOperation == "ist genau"))
            {
                switch (pOperation)
                {
                    case "vor dem":
                        return string.Format("< '{0}'", sqlEscape(pWert));
                    case "nach dem":
                        return string.Format("> '{0}'", sqlEscape(pWert));
                    case "ist genau":
                        return string.Format("= '{0}'", sqlEscape(pWert));
                    default:
                        break;
                }
                return "";
            }
            else
            {
                switch (pOperation)
                {
                    case "kleiner als":
                        return string.Format("< {0}", sqlZahl(pWert));
                    case "größer als":
                        return string.Format("> {0}", sqlZahl(pWert));
                    case "gleich":
                        return string.Format("= {0} ", sqlZahl(pWert));
                    case "Ja":
                        return "";
                    case "Nein":
                        return "";
                    case "nach dem":
                        return string.Format("> '{0}'", sqlEscape(pWert));
                    case "vor dem":
                        return string.Format("< '{0}'", sqlEscape(pWert));
                    case "ist genau":
                        return string.Format("= '{0}'", sqlEscape(pWert));
                    case "beginnt mit":
                        return string.Format("LIKE '{0}%'", sqlEscape(pWert));
                    case "beginnt nicht mit":
                        return string.Format("NOT LIKE '{0}%'", sqlEscape(pWert));
                    case "endet mit":
                        return string.Format("LIKE '%{0}'", sqlEscape(pWert));
                    case "endet nicht mit":
                        return string.Format("NOT LIKE '%{0}'", sqlEscape(pWert));
                    case "enthält":
                        return string.Format("LIKE '%{0}%'", sqlEscape(pWert));
                    case "enthält nicht":
                        return string.Format("NOT LIKE '%{0}%'", sqlEscape(pWert));
                    case "ist nicht genau":
                        return string.Format("NOT LIKE '{0}'", sqlEscape(pWert));
                    case "ist leer":
                        return "IS NULL";
                    case "ist nicht leer":
                        return "IS NOT NULL";
                    default:
                        break;
                }
                return "";
            }
        }

        private int getVerkaufteMenge(string pKItem)
        {
            DataRow kPreisliste = DB.getSingleDataRow(string.Format("{0}{1}", cVerkaufteMengeFilter, pKItem));
            if (String.IsNullOrEmpty(kPreisliste.ItemArray[0].ToString()))
                return 0;
            else
                return (int)kPreisliste.ItemArray[0];
        }

        private int getMengeFromUpdater()
        {
            foreach (KeyValuePair<string, string> pair in cSQLUpdateFelderDic)
            {
                if (pair.Key.ToString() == "ebay_item.Quantity")
                {
                    string menge = pair.Value.Substring(2, pair.Value.Length - 2);
                    return int.Parse(menge);
                }
            }
            return 0;
        }

        private string getPreisKategorieFromUpdater()
        {
            foreach (KeyValuePair<string, string> pair in cSQLUpdateFelderDic)
            {
                if (pair.Key.ToString() == "ebay_item.StartPrice")
                {
                    if (pair.Value.Contains("MyEbayPrice"))
                        return "EbayPreis";
                    else
                        return "StandardPreis";
                }
            }
            return String.Empty;
        }

        private bool hasPayPalEmailAddress()
        {
            lAngeboteOhnePayPalAdresse.Clear();

            for (int i = 0; i < lvUpdate.Items.Count; i++)
            {
                ListViewItem lvi = lvUpdate.Items[i];
                if (lvi.Checked)
                {
                    int iTemp = lvUpdate.getHeaderSortByName("PayPalEMail");
                    if (String.IsNullOrEmpty(lvi.SubItems[iTemp].Text))
                        lAngeboteOhnePayPalAdresse.Add(int.Parse(lvi.SubItems[0].Text));
                }
            }

            if (lAngeboteOhnePayPalAdresse.Count > 0)
                return false;
            else
                return true;

        }

        private void updateAngebotePayPalAdresse()
        {
            if (oVersandInfo != null && !String.IsNullOrEmpty(oVersandInfo.PayPalEmail))
            {
                foreach (int kItem in lAngeboteOhnePayPalAdresse)
                {
                    DB.executeCommandSQL(string.Format("UPDATE ebay_item SET PayPalEmailAddress = '{0}' {1}{2}", sqlEscape(oVersandInfo.PayPalEmail), cPayPalFilter, kItem));
                }
                lAngeboteOhnePayPalAdresse.Clear();
            }
        }

        private void startVorschauAbfrage(string pSQL)
        {
            pSQL = pSQL.Replace("WHERE", "AND");
            lvUpdate.deleteAllFilters();
            lvUpdate.addFilter(new cylatroFilter(string.Format("{0}{1}", cPreviewFilter, pSQL)));

            if (cbAscDesc.Text == "aufsteigend")
                lvUpdate.getAvailableHeaders()[lvUpdate.getHeaderSortByName(cbSortField.Text)].orderBy = OrderBy.SortierungAufsteigend;
            else
                lvUpdate.getAvailableHeaders()[lvUpdate.getHeaderSortByName(cbSortField.Text)].orderBy = OrderBy.SortierungAbsteigend;

            lvUpdate.generateEnabledHeaders();
            lvUpdate.refreshData();

            iSelectedRowsToChangeCounter = lvUpdate.getArrLVI().Length;
            tabPage1.Text = string.Format("Angebote zur Änderung ({0})", iSelectedRowsToChangeCounter);

            tabPage1.Select();

            if (iSelectedRowsToChangeCounter > 0)
                btUpdate.Enabled = true;
            else
                btUpdate.Enabled = false;

            setAllCheckBoxes(true);
        }
        #endregion

        #region Events
        private void btButton_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Name == "btUpdate")
            {
                using (EbayLaufendeAngeboteAendernMassenupdateDialog EbayLaufendeAngeboteAendernMassenupdateDialog = new EbayLaufendeAngeboteAendernMassenupdateDialog(dbSpaltenInfo, hasPayPalEmailAddress(), iAnsicht))
                {
                    cSQLUpdateFelderDic.Clear();
                    oVersandInfo = null;

                    EbayLaufendeAngeboteAendernMassenupdateDialog.ShowDialog(this);

                    if (EbayLaufendeAngeboteAendernMassenupdateDialog.getSQLUpdateFelderDictionary != null)
                        cSQLUpdateFelderDic = EbayLaufendeAngeboteAendernMassenupdateDialog.getSQLUpdateFelderDictionary;

                    if (EbayLaufendeAngeboteAendernMassenupdateDialog.Versandinformation != null)
                        oVersandInfo = EbayLaufendeAngeboteAendernMassenupdateDialog.Versandinformation;
                }

                if (cSQLUpdateFelderDic.Count == 0)
                    return;

                cylatroBusyBarManager.showBusyBar();
                cylatroBusyBarManager.setBusyBarFormText("Bitte warten...");

                string pSQLValuesAuktionsInfo = string.Empty;
                string pSQLValuesBeschreibung = string.Empty;
                bool mengeAendern = false;

                foreach (KeyValuePair<string, string> pair in cSQLUpdateFelderDic)
                {
                    if (pair.Key.Contains("ebay_item"))
                    {
                        if (pair.Key.Contains("ebay_item.Quantity"))
                            mengeAendern = true;
                        else
                        {
                            pSQLValuesAuktionsInfo += string.Format("{0} {1},",
                                pair.Key, pair.Value);
                        }
                    }
                    if (pair.Key.Contains("ebay_beschreibungstemplate"))
                    {
                        pSQLValuesBeschreibung += string.Format("{0} {1},",
                            pair.Key, pair.Value);
                    }
                }

                if (!String.IsNullOrEmpty(pSQLValuesAuktionsInfo))
                    pSQLValuesAuktionsInfo = pSQLValuesAuktionsInfo.Substring(0, pSQLValuesAuktionsInfo.Length - 1);
                if (!String.IsNullOrEmpty(pSQLValuesBeschreibung))
                    pSQLValuesBeschreibung = pSQLValuesBeschreibung.Substring(0, pSQLValuesBeschreibung.Length - 1);

                cylatroBusyBarManager.setBusyBarStatusText("Update gestartet. Bitte warten...");

                string pSQLComplete = "BEGIN TRAN;" + Environment.NewLine;

                int datasetCounter = 0;
                string preisKategorieFromUpdater = getPreisKategorieFromUpdater();

                foreach (KeyValuePair<int, string> pair in dbLog)
                {
                    if (iAnsicht == 1)
                    {
                        pSQLComplete += string.Format("DELETE FROM ebay_geaenderte_laufende_angebote WHERE kItem = ({0});{1}", pair.Key.ToString(), Environment.NewLine);
                        pSQLComplete += string.Format("INSERT INTO ebay_geaenderte_laufende_angebote VALUES ({0});{1}", pair.Key.ToString(), Environment.NewLine);
                    }

                    if (mengeAendern)
                    {
                        int menge = getMengeFromUpdater();
                        pSQLComplete += string.Format("UPDATE ebay_item SET quantity = {0} WHERE kItem = {1};{2}", menge, pair.Key.ToString(), Environment.NewLine);
                    }

                    if (!string.IsNullOrEmpty(pSQLValuesAuktionsInfo))
                    {
                        string temp = pSQLValuesAuktionsInfo.Replace("#KITEM#", pair.Key.ToString());
                        pSQLComplete += string.Format("UPDATE ebay_item SET {0} WHERE kItem = {1};{2}", temp, pair.Key.ToString(), Environment.NewLine);
                    }
                    if (!string.IsNullOrEmpty(pSQLValuesBeschreibung))
                    {
                        pSQLComplete += string.Format("UPDATE ebay_beschreibungstemplate SET {0} WHERE kItem = {1};{2}", pSQLValuesBeschreibung, pair.Key, Environment.NewLine);
                    }

                    if (!string.IsNullOrEmpty(preisKategorieFromUpdater))
                    {
                        if (preisKategorieFromUpdater == "StandardPreis")
                        {
                            pSQLComplete += string.Format(
                                @"UPDATE ebay_item2kombi 
                                    SET ebay_item2kombi.fPreis = tArtikel.fVKBrutto 
                                    FROM ebay_item2kombi
                                    INNER JOIN tArtikel ON ebay_item2kombi.kEigenschaftKombi = tArtikel.kEigenschaftKombi
                                    WHERE ebay_item2kombi.kItem = {0};{1}", pair.Key, Environment.NewLine);
                        }
                        else
                        {
                            pSQLComplete += string.Format(
                                @"UPDATE ebay_item2kombi 
                                     SET ebay_item2kombi.fPreis = CASE WHEN tArtikel.fEbayPreis > 0 THEN tArtikel.fEbayPreis 
                                                                   ELSE tArtikel.fVKBrutto 
                                                                  END 
                                     FROM ebay_item2kombi
                                     INNER JOIN tArtikel ON ebay_item2kombi.kEigenschaftKombi = tArtikel.kEigenschaftKombi
                                     WHERE ebay_item2kombi.kItem = {0};{1}", pair.Key, Environment.NewLine);
                        }
                    }

                    string pQuantity = string.Empty;
                    if (mengeAendern && cSQLUpdateFelderDic.TryGetValue("ebay_item.Quantity", out pQuantity))
                    {
                        DataTable erg = DB.getDataRows(
                            string.Format(@"select ebay_item.itemId, ebay_item2kombi.kEigenschaftKombi from ebay_item2kombi LEFT JOIN ebay_item ON ebay_item.kItem = ebay_item2kombi.kItem where ebay_item2kombi.kItem = {0}", pair.Key.ToString()));
                        string sql = String.Empty;
                        foreach (DataRow dr in erg.Rows)
                        {
                            DataRow verkaufteMenge = DB.getSingleDataRow(string.Format("SELECT SUM(QuantityPurchased) FROM ebay_transaction WHERE ItemID = {0} AND kEigenschaftKombi= {1}", dr[0], dr[1]));
                            string temp = verkaufteMenge != null && !String.IsNullOrEmpty(verkaufteMenge.ItemArray[0].ToString()) ? verkaufteMenge.ItemArray[0].ToString():"0";

                            int menge = int.Parse(pQuantity.Substring(1, pQuantity.Length - 1));

                            sql += string.Format("UPDATE ebay_item2kombi SET fAnzahl = {0} WHERE kItem = {1} AND kEigenschaftKombi = {2};{3}", menge, pair.Key.ToString(), dr[1], Environment.NewLine);
                        }
                        if (erg.Rows.Count > 0)
                        {
                            string sql2 = "BEGIN TRAN;" + Environment.NewLine;
                            sql2 += sql;
                            sql2 += "COMMIT TRAN;";

                            DB.executeCommandSQL(sql2);
                        }
                    }

                    #region Versand und Zahlmethoden Update

                    if (oVersandInfo != null)
                    {
                        //Versandmethoden/Zahlmethoden löschen
                        if (oVersandInfo.Versandart == melveFen.CallbackForms.Versandart.KeinUpdate)
                        {
                            pSQLComplete += string.Format("DELETE FROM ebay_ShippingServiceOptions WHERE kItem = {0};{1}", pair.Key, Environment.NewLine);
                            pSQLComplete += string.Format("DELETE FROM ebay_InternationalShippingServiceOption WHERE kItem = {0};{1}", pair.Key, Environment.NewLine);
                            pSQLComplete += string.Format("UPDATE ebay_item SET ShipToLocations = 'None' WHERE kItem = {0};{1}", pair.Key, Environment.NewLine);
                        }

                        //Inlandsversand
                        if (oVersandInfo.Versandart == melveFen.CallbackForms.Versandart.InlandVersand)
                        {
                            pSQLComplete += string.Format("DELETE FROM ebay_ShippingServiceOptions WHERE kItem = {0};{1}", pair.Key, Environment.NewLine);
                            pSQLComplete += string.Format("DELETE FROM ebay_InternationalShippingServiceOption WHERE kItem = {0};{1}", pair.Key, Environment.NewLine);
                            pSQLComplete += string.Format("UPDATE ebay_item SET ShipToLocations = NULL, GetItFast = {0} WHERE kItem = {1};{2}", oVersandInfo.Schnellversand, pair.Key, Environment.NewLine);

                            if (oVersandInfo.lstInlandVersand.Count > 0)
                                foreach (Inlandversand iv in oVersandInfo.lstInlandVersand)
                                {
                                    DataRow dr = DB.getSingleDataRow("EXEC spGetAndUpdatePK \"ebay_ShippingServiceOptions\"");
                                    pSQLComplete += string.Format("INSERT INTO ebay_ShippingServiceOptions VALUES ({0},{1},{2},{3},{4},0);{5} ", int.Parse(dr[0].ToString()), pair.Key, iv.Versandmethode, iv.WeitereArtikel.ToString().Replace(',', '.'),
                                        iv.Euro.ToString().Replace(',', '.'), Environment.NewLine);
                                }
                        }

                        //Auslandsversand
                        if (oVersandInfo.Versandart == melveFen.CallbackForms.Versandart.InternationalerVersand)
                        {
                            pSQLComplete += string.Format("DELETE FROM ebay_ShippingServiceOptions WHERE kItem = {0};{1}", pair.Key, Environment.NewLine);
                            pSQLComplete += string.Format("DELETE FROM ebay_InternationalShippingServiceOption WHERE kItem = {0};{1}", pair.Key, Environment.NewLine);

                            pSQLComplete += string.Format("UPDATE ebay_item SET ShipToLocations = '{0}', GetItFast = {1} WHERE kItem = {2};{3}",
                                oVersandInfo.Versandregion, oVersandInfo.Schnellversand, pair.Key, Environment.NewLine);

                            if (oVersandInfo.lstInlandVersand.Count > 0)
                                foreach (Inlandversand iv in oVersandInfo.lstInlandVersand)
                                {
                                    DataRow dr = DB.getSingleDataRow("EXEC spGetAndUpdatePK \"ebay_ShippingServiceOptions\"");
                                    pSQLComplete += string.Format("INSERT INTO ebay_ShippingServiceOptions VALUES ({0},{1},{2},{3},{4},0);{5} ", int.Parse(dr[0].ToString()), pair.Key, iv.Versandmethode, iv.WeitereArtikel.ToString().Replace(',', '.'),
                                        iv.Euro.ToString().Replace(',', '.'), Environment.NewLine);
                                }

                            if (oVersandInfo.lstInternationalerVersand.Count > 0)
                                foreach (InternationalerVersand iv in oVersandInfo.lstInternationalerVersand)
                                {
                                    DataRow dr = DB.getSingleDataRow("EXEC spGetAndUpdatePK \"ebay_InternationalShippingServiceOption\"");
                                    pSQLComplete += string.Format("INSERT INTO ebay_InternationalShippingServiceOption VALUES ({0},{1},{2},{3},{4},0,'{5}');{6} ", int.Parse(dr[0].ToString()), pair.Key, iv.Versandmethode, iv.WeitereArtikel.ToString().Replace(',', '.'),
                                        iv.Euro.ToString().Replace(',', '.'), iv.Versandregion, Environment.NewLine);
                                }
                        }

                        //Zahlmethoden
                        pSQLComplete += string.Format("UPDATE ebay_item SET PaymentMethods = '{0}' WHERE kItem = {1};{2}", oVersandInfo.Zahlungsmethoden, pair.Key, Environment.NewLine);
                    }

                    #endregion Versand und Zahlmethoden Update
                    datasetCounter++;

                    if (datasetCounter == 10)
                    {
                        pSQLComplete += "COMMIT TRAN;";
                        DB.executeCommandSQL(pSQLComplete);
                        pSQLComplete = "BEGIN TRAN;" + Environment.NewLine;
                        datasetCounter = 0;
                    }
                }

                pSQLComplete += ("COMMIT TRAN;");
                DB.executeCommandSQL(pSQLComplete);
                updateAngebotePayPalAdresse();

                lvLog.refreshData();

                tabPage2.Text = string.Format("Geänderte Angebote ({0})", lvLog.getArrLVI().Length);

                cylatroBusyBarManager.stopBusyBar();

                BringToFront();
                Focus();

                string pMeldung = (dbLog.Count == 1) ? "Es wurde 1 Angebot geändert." : string.Format("Es wurden {0} Angebote geändert.", dbLog.Count);

                cylatroMessageBox.Show(pMeldung, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }

            if (((Button)sender).Name == "btAlleAngebote")
            {
                setAllCheckBoxes(true);
                iSelectedRowsToChangeCounter = lvUpdate.Items.Count;
                tabPage1.Text = string.Format("Angebote zur Änderung ({0})", iSelectedRowsToChangeCounter);
            }

            if (((Button)sender).Name == "btKeineAngebote")
            {
                setAllCheckBoxes(false);
                iSelectedRowsToChangeCounter = 0;
                tabPage1.Text = string.Format("Angebote zur Änderung ({0})", iSelectedRowsToChangeCounter);
            }
        }

        private void lvUpdate_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int count = 0;

                for (int i = 0; i < lvUpdate.Items.Count; i++)
                {
                    if (lvUpdate.Items[i].Checked)
                    {
                        count++;

                        if (!dbLog.ContainsKey(int.Parse(lvUpdate.Items[i].SubItems[0].Text)))
                            dbLog.Add(int.Parse(lvUpdate.Items[i].SubItems[0].Text), lvUpdate.Items[i].SubItems[1].Text);
                    }
                    else
                        if (dbLog.ContainsKey(int.Parse(lvUpdate.Items[i].SubItems[0].Text)))
                            dbLog.Remove(int.Parse(lvUpdate.Items[i].SubItems[0].Text));
                }
                tabPage1.Text = string.Format("Angebote zur Änderung ({0})", count);

                if (count > 0)
                    btUpdate.Enabled = true;
                else
                    btUpdate.Enabled = false;
            }
        }

        private void btRegelHinzufuegen_Click(object sender, EventArgs e)
        {
            ListViewItem lvi = new ListViewItem("nicht zugeordnet");
            lvi.Tag = "";
            lvi.UseItemStyleForSubItems = false;
            lvi.BackColor = Color.LightPink;

            lvi.SubItems.Add("nicht zugeordnet");
            lvi.SubItems.Add("");
            lvi.SubItems[1].BackColor = Color.LightPink;
            lvi.SubItems[2].BackColor = Color.LightPink;

            lvFilterregeln.Items.Add(lvi);
        }

        private void btRegelEntfernen_Click(object sender, EventArgs e)
        {
            if (lvFilterregeln.SelectedItems.Count > 0)
            {
                lvFilterregeln.Items.RemoveAt(lvFilterregeln.SelectedIndices[0]);
            }
            else
                cylatroMessageBox.Show("Bitte markieren Sie die Filterregel, die Sie löschen möchten!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        private void lvFilterregeln_SubItemClicked(object sender, SubItemEventArgs e)
        {
            if (e.SubItem == 0)
            {
                lvFilterregeln.StartEditing(cbDatenbankfeld_lv, e.Item, e.SubItem);
            }
            if (e.SubItem == 1)
            {
                oSpaltInfo = getSpaltenInfo(e.Item.SubItems[0].Text);
                if (oSpaltInfo == null)
                    return;

                if (oSpaltInfo.dbEingabeControl == SpaltenInfo.InputControls.ComboBox)
                {
                    setSpecialOperations(oSpaltInfo.dbSpalteTyp);
                }
                else
                {
                    lvFilterregeln.StartEditing(getNormalOperations(e.Item, cbOperation_lv), e.Item, e.SubItem);
                }
            }
            if (e.SubItem == 2)
            {
                oSpaltInfo = getSpaltenInfo(e.Item.SubItems[0].Text);
                if (oSpaltInfo == null)
                    return;

                switch (oSpaltInfo.dbEingabeControl)
                {
                    case SpaltenInfo.InputControls.TextBox:
                        lvFilterregeln.StartEditing(tbWert_lv, e.Item, e.SubItem);
                        break;
                    case SpaltenInfo.InputControls.ComboBox:
                        cbComboBoxWert.Items.Clear();
                        foreach (KeyValuePair<string, string> pair in oSpaltInfo.dbMappingValues)
                        {
                            cbComboBoxWert.Items.Add(pair.Key);
                        }

                        lvFilterregeln.StartEditing(cbComboBoxWert, e.Item, e.SubItem);
                        break;
                    case SpaltenInfo.InputControls.TextBoxEditor:
                        lvFilterregeln.StartEditing(tbWertTextEditor, e.Item, e.SubItem);
                        tbWertTextEditor.KeyPress -= new KeyPressEventHandler(lvFilterregeln._editControl_KeyPress);
                        tbWertTextEditor.Height = 150;
                        break;
                    case SpaltenInfo.InputControls.DateTimePicker:
                        lvFilterregeln.StartEditing(dtpDatum, e.Item, e.SubItem);
                        break;
                    default:
                        break;
                }
            }
        }

        private void lvFilterregeln_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
        {
            if (e.SubItem == 0)
            {
                if (e.DisplayText != "nicht zugeordnet")
                {
                    oSpaltInfo = getSpaltenInfo(e.DisplayText);
                    e.Item.Tag = oSpaltInfo;
                    cbDatenbankfeld_lv.SelectedIndex = 0;
                    if (oSpaltInfo.dbEingabeControl == SpaltenInfo.InputControls.ComboBox)
                    {
                        switch (oSpaltInfo.dbSpalteTyp)
                        {
                            case "int":
                            case "int8":
                            case "int16":
                            case "int32":
                            case "int64":
                            case "real":
                                e.Item.SubItems[1].Text = "gleich";
                                break;
                            case "char":
                            case "text":
                            case "varchar":
                            case "image":
                                e.Item.SubItems[1].Text = "ist genau";
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        cbOperation_lv = getNormalOperations(e.Item, cbOperation_lv);
                        BasicItem temp = (BasicItem)cbOperation_lv.Items[0];
                        e.Item.SubItems[1].Text = temp.name;
                        e.Item.SubItems[1].Tag = temp.wert;
                    }
                    //Wert (SubItem[2]) immer checken

                    if (e.Item.SubItems[2].Text.Length > 0)
                    {
                        string t = e.Item.SubItems[2].Text;
                        e.Item.SubItems[2].Text = Global.checkeEingabe(e.Item.SubItems[2].Text, oSpaltInfo.dbSpalteTyp, oSpaltInfo.dbSpalteLaenge, oSpaltInfo.dbValidation, false).ToString();
                        if (oSpaltInfo.dbValidation == "date" && t != e.Item.SubItems[2].Text)
                            e.Item.SubItems[2].Text = System.DateTime.Now.ToString("dd.MM.yyyy");
                    }
                }
                else
                {
                    e.Item.Tag = null;
                }
            }
            else if (e.SubItem == 1)
            {
                if (e.DisplayText != "nicht zugeordnet")
                {
                    BasicItem temp = (BasicItem)cbOperation_lv.SelectedItem;
                    e.Item.SubItems[1].Tag = temp.wert;
                }
            }
            else if (e.SubItem == 2)
            {
                if (e.Item.Text != "nicht zugeordnet")
                {
                    switch (oSpaltInfo.dbEingabeControl)
                    {
                        case SpaltenInfo.InputControls.TextBox:
                            string t = e.Item.SubItems[2].Text;
                            e.Item.SubItems[2].Text = Global.checkeEingabe(e.Item.SubItems[2].Text, oSpaltInfo.dbSpalteTyp, oSpaltInfo.dbSpalteLaenge, oSpaltInfo.dbValidation, false).ToString();
                            if (oSpaltInfo.dbValidation == "date" && t != e.Item.SubItems[2].Text)
                                e.Item.SubItems[2].Text = System.DateTime.Now.ToString("dd.MM.yyyy");
                            e.DisplayText = Global.checkeEingabe(e.DisplayText, oSpaltInfo.dbSpalteTyp, oSpaltInfo.dbSpalteLaenge, oSpaltInfo.dbValidation, true).ToString();
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        private void btAbfrageStarten_Click(object sender, EventArgs e)
        {
            #region Kategoriebedingung
            string kategorieBedingung = " AND ebay_item.PrimaryCategoryId IN (";
            #endregion Kategoriebedingung

            if (lvFilterregeln.Items.Count > 0)
            {
                string tAscDesc;
                tAscDesc = (cbAscDesc.Text == "absteigend") ? "DESC" : "ASC";

                cSQLWhere = "WHERE ";
                cSQLOrderBy = string.Format("ORDER BY {0} {1}", getDBFieldFromList(cbSortField.Text), tAscDesc);

                foreach (ListViewItem lvi in lvFilterregeln.Items)
                {
                    if (lvi.Text != "nicht zugeordnet")
                    {
                        SpaltenInfo spInfo = getSpaltenInfo(lvi.SubItems[0].Text);

                        if (spInfo.dbMappingValues != null)
                        {
                            foreach (KeyValuePair<string, string> pair in spInfo.dbMappingValues)
                            {
                                if (lvi.SubItems[2].Text == pair.Key)
                                {
                                    cSQLWhere += string.Format("{0} {1} {2}{3}",
                                        getDBFieldFromList(lvi.SubItems[0].Text),
                                        getOperator(lvi.SubItems[1].Text, pair.Value),
                                        Environment.NewLine,
                                        "AND ");
                                }
                            }
                        }
                        else
                        {
                            cSQLWhere += string.Format("{0} {1} {2}{3}",
                                getDBFieldFromList(lvi.SubItems[0].Text),
                                getOperator(lvi.SubItems[1].Text, lvi.SubItems[2].Text),
                                Environment.NewLine,
                                "AND ");
                        }
                    }
                }
                cSQLWhere = cSQLWhere == "WHERE " ? "" : cSQLWhere.Substring(0, cSQLWhere.Length - 4);
                #region Kategoriebedingung Zusatz

                if (checkedCategories.Count > 0)
                {
                    foreach (string categoryID in checkedCategories)
                    {
                        kategorieBedingung += string.Format("{0},", categoryID);
                    }
                    kategorieBedingung = kategorieBedingung.Substring(0, kategorieBedingung.Length - 1);
                    kategorieBedingung += ")";
                    cSQLWhere += kategorieBedingung;
                }

                #endregion Kategoriebedingung Zusatz

                if (rbFilterregelnOr.Checked && cSQLWhere.StartsWith("WHERE "))
                {
                    cSQLWhere = string.Format("WHERE ({0})", cSQLWhere.Substring(6).Replace("AND", "OR"));
                }
                cSQLWhere = cSQLWhere == "WH" ? "" : cSQLWhere;

                startVorschauAbfrage(cSQLWhere);
            }
            else
            {
                #region Kategoriebedingung Zusatz NEU

                string kategorieBedingungNeu = string.Empty;

                if (checkedCategories.Count > 0)
                {
                    foreach (string categoryID in checkedCategories)
                    {
                        kategorieBedingung += string.Format("{0},", categoryID);
                    }
                    kategorieBedingung = kategorieBedingung.Substring(0, kategorieBedingung.Length - 1);
                    kategorieBedingung += ")";
                    kategorieBedingungNeu = kategorieBedingung;
                }

                #endregion Kategoriebedingung Zusatz NEU

                if (rbFilterregelnOr.Checked && !string.IsNullOrEmpty(kategorieBedingungNeu))
                {
                    kategorieBedingungNeu = string.Format(" AND ({0})", kategorieBedingungNeu.Substring(5));
                }
                startVorschauAbfrage(kategorieBedingungNeu);
            }
        }

        private void cylatroDialogFooter1_ClickedCancel(object sender, EventArgs e)
        {
            Close();
        }

        private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (contextMenuStrip1.Items[contextMenuStrip1.Items.Count - 1].Text.Contains("kopieren"))
                contextMenuStrip1.Items.RemoveAt(contextMenuStrip1.Items.Count - 1);
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == contextMenuStrip1.Items[contextMenuStrip1.Items.Count - 1])
                if ((string)e.ClickedItem.Tag != "" && (string)e.ClickedItem.Tag != null)
                {
                    try
                    {
                        Clipboard.SetText((string)e.ClickedItem.Tag);
                    }
                    catch (System.Runtime.InteropServices.ExternalException)
                    {
                        //wird gern mal geworfen
                    }
                }
        }
        #endregion
    
        #region Kategoriebaum

        #region Init

        private List<string> checkedCategories = new List<String>();

        private class TreeListInfo
        {

            public string tliCategoryId;
            public string tliCategoryParentId;
            public string tliCategoryName;
            public int tliEbay_kItem;

            public TreeListInfo(string pCategoryId, string pCategoryParentId, string pCategoryName, int pEbay_kItem)
            {
                this.tliCategoryId = pCategoryId;
                this.tliCategoryParentId = pCategoryParentId;
                this.tliCategoryName = pCategoryName;
                this.tliEbay_kItem = pEbay_kItem;
            }
        }
        private List<TreeListInfo> lstTreeListInfo;

        private void loadCategoryTreeInfo()
        {
            lstTreeListInfo = new List<TreeListInfo>();

            DataTable dt = DB.getDataRows(cCategoryFilter);

            foreach (DataRow dr in dt.Rows)
            {
                tstCategoryParentId = dr[1].ToString();

                if (dr[0].ToString() == dr[1].ToString())
                {
                    lstTreeListInfo.Add(new TreeListInfo(dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), int.Parse(dr[3].ToString())));
                }
                else
                {
                    lstTreeListInfo.Add(new TreeListInfo(dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), int.Parse(dr[3].ToString())));

                    while (tstCategoryId != tstCategoryParentId)
                    {
                        DataRow prevChildNode = getParentNode(tstCategoryParentId);
                        lstTreeListInfo.Add(new TreeListInfo(prevChildNode[0].ToString(), prevChildNode[1].ToString(), prevChildNode[2].ToString(), int.Parse(dr[3].ToString())));
                    }
                }
            }

            buildCategoryTree(tvKategorien, lstTreeListInfo);
        }

        private string tstCategoryId = "A";
        private string tstCategoryParentId = "B";
        
        private DataRow getParentNode(string pParentId)
        {
            DataRow dr = DB.getSingleDataRow(string.Format("SELECT CategoryId, CategoryParentId, CategoryName FROM ebay_de_categories WHERE CategoryId = {0}", pParentId));

            tstCategoryId = dr[0].ToString();
            tstCategoryParentId = dr[1].ToString();

            return dr;
        }

        private class MyTreeView : TreeView
        {
            public MyTreeView()
            {
            }

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == 0x0203)
                {
                    m.Result = IntPtr.Zero;
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
        }

        private List<TreeListInfo> findSubNode(string pCategoryId)
        {
            List<TreeListInfo> tstTreeListInfo = new List<TreeListInfo>();
            foreach (TreeListInfo tli in lstTreeListInfo)
            {
                if (tli.tliCategoryId != tli.tliCategoryParentId && tli.tliCategoryParentId == pCategoryId)
                {
                    tstTreeListInfo.Add(tli);
                }
            }
            return tstTreeListInfo;
        }
        
        private bool isNodeAlreadyInserted(TreeNodeCollection pNodes, string pCategory)
        {
            for (int i = 0; i < pNodes.Count; i++)
                if (pNodes[i].Name == pCategory)
                    return true;
            return false;
        }

        private void buildCategoryTree(TreeView treeView, List<TreeListInfo> pTreeListInfo)
        {
            foreach (TreeListInfo tli in pTreeListInfo)
            {
                if (tli.tliCategoryId == tli.tliCategoryParentId)
                {
                    TreeNode treeNode = new TreeNode();
                    treeNode.Name = tli.tliCategoryId;
                    treeNode.Text = tli.tliCategoryName;

                    if (!isNodeAlreadyInserted(tvKategorien.Nodes, tli.tliCategoryId))
                    {
                        treeView.Nodes.Add(treeNode);

                        List<TreeListInfo> subTli = findSubNode(tli.tliCategoryId);

                        foreach (TreeListInfo subtreeListInfo in subTli)
                        {
                            if (!isNodeAlreadyInserted(treeNode.Nodes, subtreeListInfo.tliCategoryId))
                                treeNode.Nodes.Add(subtreeListInfo.tliCategoryId, subtreeListInfo.tliCategoryName);
                        }
                    }
                }
            }

            foreach (TreeNode tn in treeView.Nodes)
            {
                buildCategoryTreeRecursive(tn);
            }
        }

        private void buildCategoryTreeRecursive(TreeNode treeNode)
        {
            insertSubNodesRecursive(treeNode.Nodes);

            foreach (TreeNode tn in treeNode.Nodes)
            {
                buildCategoryTreeRecursive(tn);
            }
        }

        private void insertSubNodesRecursive(TreeNodeCollection pTreeNodeCollection)
        {
            foreach (TreeNode tn in pTreeNodeCollection)
            {
                List<TreeListInfo> subTli = findSubNode(tn.Name);

                foreach (TreeListInfo subtreeListInfo in subTli)
                {
                    if (!isNodeAlreadyInserted(tn.Nodes, subtreeListInfo.tliCategoryId))
                        tn.Nodes.Add(subtreeListInfo.tliCategoryId, subtreeListInfo.tliCategoryName);
                }
            }
        }   

        #endregion Init

        #region CheckedStateChanging

        private void changeTreeNodeCheckedState(TreeNode pTreeNode, bool pChecked)
        {
            foreach (TreeNode tn in pTreeNode.Nodes)
            {
                changeTreeNodesCheckedStateRecursive(tn, pChecked);
            }
        }

        private void changeTreeNodesCheckedStateRecursive(TreeNode pTreeNode, bool pChecked)
        {
            pTreeNode.Checked = pChecked;

            foreach (TreeNode tn in pTreeNode.Nodes)
            {
                changeTreeNodesCheckedStateRecursive(tn, pChecked);
            }
        }

        #endregion CheckedStateChanging


        private void tvKategorien_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Checked)
            {
                if (!checkedCategories.Contains(e.Node.Name))
                {
                    changeTreeNodeCheckedState(e.Node, true);
                    checkedCategories.Add(e.Node.Name);
                }
            }
            else
            {
                if (checkedCategories.Contains(e.Node.Name))
                {
                    changeTreeNodeCheckedState(e.Node, false);
                    checkedCategories.Remove(e.Node.Name);
                }
            }
        }
        #endregion Kategoriebaum
        
    }
}
