using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Gutschriften;
using melveFen.Installer;
using melveFen.Utilities;
using prireTec.classes.Models;
using lormeDor.Utilities;
using mellaRel.StructsAndEnums;
using privaNix;
using prireTec;
using lanvaFen;
using talteNor.cylatroForm;
using mellaRel;
using talteNor.cylatroListViewEx;
using talteNor.cylatroListViewEx.Filter;
using talteNor;
using talteNor.CustomControls;
using talteNor.Exceptions;
using melveFen.Classes.License;

namespace melveFen.Forms.Versand
{
    public partial class Auftragsliste : talteNor.cylatroForm.cylatroForm, IRefreshAble
    {
        private AuftragslisteType TypeField;

        public void initialize(AuftragslisteType oTyp, bool bLoadFilters = true)
        {
            TcHMm9Xkgv = bLoadFilters;
            Cursor.Current = Cursors.WaitCursor;
            YA22zL5tqx.VirtualListSize = 0;
            YA22zL5tqx.resetFilterList();
            YA22zL5tqx.SQLOverFill.Clear();
            List<cylatroListViewExColor> oEmptyColorList = new List<cylatroListViewExColor>();
            GkVM8ksdXy.setDataObjectList(new cylatroObjectList<cylatroObject>(), false);
            TypeField = oTyp;
            A2jMZ6desw.Enabled = cylatroRechteVerwaltung.DarfAuftragBearbeiten;
            hw5MifsnT2.CheckedChanged -= new System.EventHandler(this.YEl2R0dVbk);
            switch (oTyp)
            {
                case AuftragslisteType.Alle:
                case AuftragslisteType.DropshippingMoeglich:
                case AuftragslisteType.ZahlungErforderlich:
                    hw5MifsnT2.Visible = false;
                    hw5MifsnT2.Checked = false;
                    break;
                default:
                    if (JkxMQroe6C.SelectedIndex == 0)
                    {
                        hw5MifsnT2.Visible = true;
                        cylatroRegistry.Select(RegistryNode.CYLATROSearch, ip0MEn67Qq, true);
                        hw5MifsnT2.Checked = cylatroRegistry.Get(pSkMVdrQsQ) != yvCM4GdoXm;
                    }
                    else
                    {
                        hw5MifsnT2.Visible = false;
                        hw5MifsnT2.Checked = false;
                    }
                    break;
            }
            hw5MifsnT2.CheckedChanged += new System.EventHandler(this.YEl2R0dVbk);


            ySEMT9t7XV.Visible = oTyp != AuftragslisteType.Alle;
            JkxMQroe6C.Visible = oTyp == AuftragslisteType.Alle || oTyp == AuftragslisteType.DropshippingMoeglich || oTyp == AuftragslisteType.EinkaufErforderlich ? false : true; // Lieferstatus
            if (vTwMCaxsyF.SelectedItem == null)
            {
                foreach (cylatroComboBoxItem oJTLCBox in vTwMCaxsyF.Items)
                {
                    if (((AuftragslisteType)oJTLCBox.Data) == oTyp)
                        vTwMCaxsyF.SelectedItem = oJTLCBox;
                }
                return;
            }
            else
            {
                YA22zL5tqx.SummaryControl = dwgMnAQITO;
                YA22zL5tqx.DataCountSummary = Localize.getGlobalResWithPluginId(2009, CFNTiFuOEv3uiiWl8f.eu4SQBSKlDI);
            }

            YA22zL5tqx.resetFilterList();
            switch (TypeField)
            {
                case AuftragslisteType.Alle:
                case AuftragslisteType.KomplettLieferbar:
                case AuftragslisteType.Teillieferbar:
                case AuftragslisteType.NichtLieferbar:
                    #region User Filter bekommen
                    switch (oTyp)
                    {
                        case AuftragslisteType.Alle:
                            YA22zL5tqx.ListViewID = 154;
                            GkVM8ksdXy.ListViewID = 170;
                            OUqMoN3YNt = 0;
                            GkVM8ksdXy.setListViewColors(oEmptyColorList);
                            break;
                        case AuftragslisteType.KomplettLieferbar:
                            YA22zL5tqx.ListViewID = 134;
                            GkVM8ksdXy.ListViewID = 171;
                            OUqMoN3YNt = 10;
                            break;
                        case AuftragslisteType.Teillieferbar:
                            YA22zL5tqx.ListViewID = 136;
                            GkVM8ksdXy.ListViewID = 172;
                            OUqMoN3YNt = 30;
                            break;
                        case AuftragslisteType.NichtLieferbar:
                            YA22zL5tqx.ListViewID = 140;
                            GkVM8ksdXy.ListViewID = 173;
                            OUqMoN3YNt = 20;
                            break;
                    }
                    #endregion
                    YA22zL5tqx.SQLFrame = @"SELECT
	#selectblock#
    FROM
        dbo.tAuftrag
        #auftragspositionjoin#" + (TypeField != AuftragslisteType.Alle ? " INNER JOIN dbo.tVersandkostenfrei ON tAuftrag.kVersandKupon = tVersandkostenfrei.kVersandkostenfrei" : "") + @"
        INNER JOIN tKunde ON tAuftrag.kKunde = tKunde.kKunde
        #kundengruppejoin#
		#lieferadressejoin#
        #changedfieldjoin#" + @"
	WHERE NOT (tAuftrag.kStorno > 0 OR tAuftrag.nStorno > 0) #where#
    ORDER BY dErstellt DESC";
                    break;

                default:
                    #region User Filter bekommen
                    switch (TypeField)
                    {
                        case AuftragslisteType.DropshippingMoeglich:
                            YA22zL5tqx.ListViewID = 137;
                            GkVM8ksdXy.ListViewID = 174;
                            break;
                        case AuftragslisteType.ZahlungErforderlich:
                            YA22zL5tqx.ListViewID = 139;
                            GkVM8ksdXy.ListViewID = 175;
                            break;
                        case AuftragslisteType.EinkaufErforderlich:
                            YA22zL5tqx.ListViewID = 162;
                            GkVM8ksdXy.ListViewID = 176;
                            break;
                    }
                    #endregion
                    YA22zL5tqx.SQLFrame = string.Format(@"SELECT
	#selectblock#
    FROM
        dbo.tAuftrag
        {0}
        #auftragspositionjoin#
        INNER JOIN tKunde ON tAuftrag.kKunde = tKunde.kKunde
        #kundengruppejoin#
        #changedfieldjoin#
	WHERE NOT (tAuftrag.kStorno > 0 OR tAuftrag.nStorno > 0) {1} #where#
    ORDER BY dErstellt DESC",
                        (uiDMtkY4Zx != 0 && TypeField != AuftragslisteType.DropshippingMoeglich && TypeField != AuftragslisteType.EinkaufErforderlich) ? "INNER JOIN dbo.tZahlung ON tZahlung.kBestellung = tAuftrag.kBestellung" : "",
                        TypeField == AuftragslisteType.DropshippingMoeglich ? "AND fDropshipPercent > 0" : "");
                    break;
                case AuftragslisteType.KategorieLieferbar:
                    YA22zL5tqx.ListViewID = 242;
                    GkVM8ksdXy.ListViewID = 243;
                    OUqMoN3YNt = 0;
                    vh42Y8BXsH();
                    break;
                case AuftragslisteType.KategorieNichtLieferbar:
                    YA22zL5tqx.ListViewID = 270;
                    GkVM8ksdXy.ListViewID = 271;
                    OUqMoN3YNt = 0;
                    vh42Y8BXsH();
                    break;
            }
            YA22zL5tqx.SQLOverFill.Add(@"(
				SELECT strAbholerVorname + ' ' + strAbholerName
				FROM   tAuftragAbholer
				WHERE  nType = 1 AND tAuftragAbholer.kAuftrag = tAuftrag.kAuftrag
			)");
            YA22zL5tqx.SQLOverFill.Add("tKunde.kKunde");
            YA22zL5tqx.SQLOverFill.Add("(CASE WHEN tSchnellerfassung.kSchnellerfassung > 0 THEN 1 ELSE 0 END) AS ExistsCBoxPrio");
            YA22zL5tqx.SQLOverFill.Add("(CASE WHEN tSchnellerfassung.kSchnellerfassung > 0 THEN 2 ELSE 0 END) AS ExistsCBoxFrei");
            YA22zL5tqx.SQLOverFill.Add("t.Menge AS FilterMengeDerLiefertenArtikel");
            YA22zL5tqx.SQLOverFill.Add("IMSElements.kArtikel");
            YA22zL5tqx.SQLOverFill.Add("IMSElementTargetObjectsWMS.kCylatroToken as kTokenWMS");
            if (TcHMm9Xkgv)
                loadFilters();
            F6q2afArpu();
            hUc2Jfi0cw();
            igZMpCBlmY.Visible = of1MWSZVX3.Visible = oTyp == AuftragslisteType.ZahlungErforderlich;

            ySEMT9t7XV.Enabled = false;
            thuMUJTqKk.DataSource = null;
        }

        public void loadFilters()
        {
            YA22zL5tqx.RefreshAllowed = false;
            YA22zL5tqx.resetFilterList();
            // Auftragsnummer
            cylatroListViewExFilter oAuftragsnummerFilter = new cylatroListViewExFilter("Auftragsnummer", KqeManHtpV);
            oAuftragsnummerFilter.addWhereSQL("tAuftrag.cAuftragsnummer LIKE '%{FilterValue}%' ESCAPE '/' ");
            oAuftragsnummerFilter.addWhereSQL("tAuftrag.cBestellNr like '%{FilterValue}%' ESCAPE '/' ");
            oAuftragsnummerFilter.addWhereSQL("tAuftrag.cExterneAuftragsnummer LIKE '%{FilterValue}%' ESCAPE '/' ");
            oAuftragsnummerFilter.addWhereSQL("tAuftrag.cKommissionsnummer LIKE '%{FilterValue}%' ESCAPE '/' ");
            oAuftragsnummerFilter.addWhereSQL("tAuftragsnummerPrefix.cAuffuellzeichen LIKE '%{FilterValue}%' ESCAPE '/'");
            oAuftragsnummerFilter.addWhereSQL("tAuftragValuta.cZahlungsinfo like '%{FilterValue}%' ESCAPE '/'");
            oAuftragsnummerFilter.addWhereSQL("tAuftrag.cFremdWaehrungAuftragsNr LIKE '{FilterValue}%' ESCAPE '/'");
            oAuftragsnummerFilter.setOperation("Distinct");
            YA22zL5tqx.addFilter(oAuftragsnummerFilter);

            // Ort und Plz
            cylatroListViewExFilter oFilterPlzOrt = new cylatroListViewExFilter("PLZOrt", X5CM32csuG);
            oFilterPlzOrt.addWhereSQL("(tKunde.cOrt + ' ' + tKunde.cPLZ) LIKE '%{FilterValue}%' ESCAPE '/'");
            oFilterPlzOrt.addWhereSQL("(tKunde.cPLZ + ' ' + tKunde.cOrt) LIKE '%{FilterValue}%' ESCAPE '/'");
            oFilterPlzOrt.addWhereSQL("tKunde.cOrt LIKE '%{FilterValue}%' ESCAPE '/'");
            oFilterPlzOrt.addWhereSQL("tKunde.cPLZ like '%{FilterValue}%' ESCAPE '/'");
            oFilterPlzOrt.addWhereSQL("tAuftrag.cOrt LIKE '%{FilterValue}%' ESCAPE '/'");
            oFilterPlzOrt.addWhereSQL("tAuftrag.cPLZ like '%{FilterValue}%' ESCAPE '/'");
            oFilterPlzOrt.addWhereSQL("tAuftrag.cWohnortFinanzamt like '%{FilterValue}%' ESCAPE '/'");
            oFilterPlzOrt.setOperation("Distinct");
            YA22zL5tqx.addFilter(oFilterPlzOrt);

            // Auftragsdatum
            cylatroListViewExFilter oAuftragsdatumFilter = new cylatroListViewExFilter("Auftragsdatum", WvCMdgfRdR);
            oAuftragsdatumFilter.addWhereSQL("(case when tAuftrag.dErstellt is null then 1 when tAuftrag.dErstellt <= tAuftrag.dAuftragErstellt then tAuftrag.dErstellt else tAuftrag.dAuftragErstellt end)  >= '{FilterValue}'");
            oAuftragsdatumFilter.addWhereSQL("tAuftrag.dErstellt >= '{FilterValue}'");
            oAuftragsdatumFilter.setOperation("Max");
            YA22zL5tqx.addFilter(oAuftragsdatumFilter);

            // Kunde
            cylatroListViewExFilter oKundeFilter = new cylatroListViewExFilter("Kunde", CAiMJgFeLA);
            oKundeFilter.addWhereSQL("tKunde.cName LIKE '%{FilterValue}%' ESCAPE '/'");
            oKundeFilter.addWhereSQL("tKunde.cFirma LIKE '%{FilterValue}%' ESCAPE '/'");
            oKundeFilter.addWhereSQL(@"0 < (Select COUNT(*) as cnt FROM dbo.tLieferadresse 
                                            WHERE dbo.tLieferadresse.kKunde = tKunde.kKunde AND (tLieferadresse.cFirma LIKE '%{FilterValue}%'  ESCAPE '/' OR tLieferadresse.cZusatz LIKE '%{FilterValue}%'  ESCAPE '/' OR tLieferadresse.cNachname LIKE '%{FilterValue}%'  ESCAPE '/'))");
            oKundeFilter.addWhereSQL("tAuftrag.cFirma LIKE '%{FilterValue}%' ESCAPE '/'");
            oKundeFilter.addWhereSQL("tAuftrag.cNachname LIKE '%{FilterValue}%' ESCAPE '/'");
            oKundeFilter.setOperation("Distinct");
            YA22zL5tqx.addFilter(oKundeFilter);

            // Artikel
            cylatroListViewExFilter oFilterArtikelnummer = new cylatroListViewExFilter("Artikelnummer", HpKMM2yCln);
            oFilterArtikelnummer.addWhereSQL("tArtikel.cArtNr like '%{FilterValue}%' ESCAPE '/'");
            oFilterArtikelnummer.setOperation("Distinct");
            YA22zL5tqx.addFilter(oFilterArtikelnummer);

            // Checkbox Suche
            cylatroListViewExFilter oFilterCheckbox;
            if (!pSLM1CA4j6)
            {
                pSLM1CA4j6 = true;
                Vb7Mxnkm0p.InitFilter("Auftragsdatum", "tAuftrag.dErstellt");
            }
            YA22zL5tqx.addFilter(Vb7Mxnkm0p.Filter);

            if (PToMX3Ayaj > 0)
            {
                oFilterCheckbox = new cylatroListViewExFilter("TempCond", $"(tAuftrag.kSetzeFirma = {PToMX3Ayaj})");
                YA22zL5tqx.addFilter(oFilterCheckbox);
            }

            if (kDsMq8S4sr > 0)
            {
                oFilterCheckbox = new cylatroListViewExFilter("Checkbox", $"(ExistsCBoxTemp = {kDsMq8S4sr} OR ExistsCBoxPrio = {kDsMq8S4sr} OR ExistsCBoxFrei = {kDsMq8S4sr})");
                YA22zL5tqx.addFilter(oFilterCheckbox);
            }

            // Verschicken
            oFilterCheckbox = new cylatroListViewExFilter("CheckboxVerschicken1", "tAuftrag.fLieferdatum between '1753-01-01 00:00:00' and '1760-01-01 00:00:00'");
            YA22zL5tqx.addFilter(oFilterCheckbox);

            oFilterCheckbox = new cylatroListViewExFilter("CheckboxVerschicken2", "tAuftrag.fLieferdatum <> CONVERT(VARCHAR(10),Getdate(),104)");
            YA22zL5tqx.addFilter(oFilterCheckbox);

            // Verschicken 2 nach versenden nixmehr
            oFilterCheckbox = new cylatroListViewExFilter("CheckboxVerschicken-3", "(tLieferschein.nHandelsAusgabe IS NULL OR tLieferschein.nHandelsAusgabe < 3)");
            YA22zL5tqx.addFilter(oFilterCheckbox);

            // Verschicken ausgeliefert und nicht versendet
            oFilterCheckbox = new cylatroListViewExFilter("CheckboxVerschicken-5", "tLieferschein.nHandelsAusgabe >= 3");
            YA22zL5tqx.addFilter(oFilterCheckbox);

            // Verschicken Ausgelagert
            oFilterCheckbox = new cylatroListViewExFilter("CheckboxVerschicken-7", "tAuftrag.dVersandDatum>0");
            YA22zL5tqx.addFilter(oFilterCheckbox);

            switch (TypeField)
            {
                case AuftragslisteType.KategorieLieferbar:
                    if (uiDMtkY4Zx > 0)
                        oFilterCheckbox = new cylatroListViewExFilter("Kategoriefilter", string.Format(@"(vASCP.nAusgabestatus = {0} or vASCP.nAusgabestatus = {1}) AND vASCP.kKategorie = {2}", 10, 30, uiDMtkY4Zx));
                    else
                        oFilterCheckbox = new cylatroListViewExFilter("Kategoriefilter", string.Format(@"(vASCP.nAusgabestatus = {0} or vASCP.nAusgabestatus = {1}) ", 10, 30));

                    YA22zL5tqx.addFilter(oFilterCheckbox);
                    break;
                case AuftragslisteType.KategorieNichtLieferbar:
                    if (uiDMtkY4Zx > 0)
                        oFilterCheckbox = new cylatroListViewExFilter("Kategoriefilter", string.Format(@"vASCP.nAusgabestatus = {0} and vASCP.kKategorie = {1}", 20, uiDMtkY4Zx));
                    else
                        oFilterCheckbox = new cylatroListViewExFilter("Kategoriefilter", string.Format(@"vASCP.nAusgabestatus = {0}", 20));

                    YA22zL5tqx.addFilter(oFilterCheckbox);
                    break;
                case AuftragslisteType.Alle:
                case AuftragslisteType.KomplettLieferbar:
                case AuftragslisteType.Teillieferbar:
                case AuftragslisteType.NichtLieferbar:
                    if (TypeField != AuftragslisteType.Alle)
                    {
                        oFilterCheckbox = new cylatroListViewExFilter("Lieferstatus", "1=1");
                        YA22zL5tqx.addFilter(oFilterCheckbox);

                        // und bestimmter Status
                        if (uiDMtkY4Zx > 0)
                        {
                            oFilterCheckbox = new cylatroListViewExFilter("Lieferstatus1", string.Format(@"tAuftrag.nAusgabestatus = {0}", OUqMoN3YNt));
                            YA22zL5tqx.addFilter(oFilterCheckbox);

                            oFilterCheckbox = new cylatroListViewExFilter("Lieferstatus2", string.Format(@"tAuftrag.nOffenDelAnzeige = {0}", uiDMtkY4Zx));
                            YA22zL5tqx.addFilter(oFilterCheckbox);
                        }
                        else
                        {
                            oFilterCheckbox = new cylatroListViewExFilter("Lieferstatus1", string.Format(@"{0} tAuftrag.nAusgabestatus = {1}", hw5MifsnT2.Checked ? "" : "tAuftrag.dVersandDatum is null and (tLieferschein.nStatusFBS <> 1 or tLieferschein.nStatusFBS is null) and ", OUqMoN3YNt));
                            YA22zL5tqx.addFilter(oFilterCheckbox);
                        }
                    }
                    break;
                case AuftragslisteType.DropshippingMoeglich:
                    oFilterCheckbox = new cylatroListViewExFilter("Type", "fDropshipPercent > 0");
                    YA22zL5tqx.addFilter(oFilterCheckbox);

                    oFilterCheckbox = new cylatroListViewExFilter("Type1", "tLieferschein.kLieferschein is null");
                    YA22zL5tqx.addFilter(oFilterCheckbox);

                    oFilterCheckbox = new cylatroListViewExFilter("Type2", "not EXISTS (SELECT TOP 1 kAuftrag FROM tVersand WHERE tVersand.kAuftrag = tAuftrag.kAuftrag)");
                    YA22zL5tqx.addFilter(oFilterCheckbox);
                    break;
                case AuftragslisteType.ZahlungErforderlich:
                    if (uiDMtkY4Zx > 0)
                    {
                        oFilterArtikelnummer = new cylatroListViewExFilter("Type2", $"(tZahlung.cStatus = 'offen' and tAuftrag.kSetzeFirma = {uiDMtkY4Zx})");

                        YA22zL5tqx.addFilter(oFilterArtikelnummer);
                    }

                    oFilterArtikelnummer = new cylatroListViewExFilter("Type2", "(tZahlung.cStatus = 'offen' and tRechnung.dErstellt is not null)");
                    YA22zL5tqx.addFilter(oFilterArtikelnummer);

                    oFilterArtikelnummer = new cylatroListViewExFilter("Type3", "(tAuftrag.nStorno is null or tAuftrag.nStorno <= 0)");
                    YA22zL5tqx.addFilter(oFilterArtikelnummer);

                    break;
                case AuftragslisteType.EinkaufErforderlich:
                    oFilterCheckbox = new cylatroListViewExFilter("Type", $"{(hw5MifsnT2.Checked ? "" : "tAuftrag.nAusgabestatus <> 20 and")} tAuftrag.nAusgabestatus <> 0");
                    YA22zL5tqx.addFilter(oFilterCheckbox);

                    oFilterCheckbox = new cylatroListViewExFilter("Type1", "tArtikel.fBestellmenge < 0");
                    YA22zL5tqx.addFilter(oFilterCheckbox);

                    break;
            }

            if (Handler.HasLicense(Config.Applications.APP_WMS))
            {
                if (this.FilterZusatzinfo != Auftragsliste.ZusatzinfoFilter.Nein)
                {
                    if (this.FilterZusatzinfo == Auftragsliste.ZusatzinfoFilter.MitZusatzinfos)
                        oFilterCheckbox = new cylatroListViewExFilter("FilterPPS_Zusatzinfo", "IMSElements.kIMSElements > 0");
                    else
                        oFilterCheckbox = new cylatroListViewExFilter("FilterPPS_Zusatzinfo", "IMSElements.kIMSElements <= 0");

                    YA22zL5tqx.addFilter(oFilterCheckbox);
                }

                if (this.FilterWMSFreigabe != Auftragsliste.WMSFreigabeFilter.Nein)
                {
                    if (this.FilterWMSFreigabe == Auftragsliste.WMSFreigabeFilter.MitWMSFreigabe)
                        oFilterCheckbox = new cylatroListViewExFilter("FilterWMS_Freigabe", "IMSElementTargetObjectsWMS.kCylatroToken > 0");
                    else
                        oFilterCheckbox = new cylatroListViewExFilter("FilterWMS_Freigabe", "IMSElementTargetObjectsWMS.kCylatroToken <= 0");

                    YA22zL5tqx.addFilter(oFilterCheckbox);
                }
            }

            TcHMm9Xkgv = true;
            YA22zL5tqx.RefreshAllowed = true;
            YA22zL5tqx.refreshData(false);
        }
    }
}
