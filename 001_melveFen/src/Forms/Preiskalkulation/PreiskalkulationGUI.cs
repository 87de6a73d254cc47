using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Security;
using DevExpress.XtraRichEdit.Layout;
using CYLATRO.Framework.Core.Dispatcher;
using CYLATRO.Framework.Core.Tools.Extensions;
using CYLATRO.Framework.UI.WPF.Mvvm.Abstractions.IoC;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation.Events;
using CYLATRO.Wawi.ArtikelVerwaltung.Types;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.ModuleLicense;
using CYLATRO.Wawi.Contracts.Service;
using CYLATRO.Wawi.Contracts.Service.Query;
using CYLATRO.Wawi.Contracts.Service.Query.ArticleService;
using CYLATRO.Wawi.Contracts.Ui.Controls.ListView;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Base;
using CYLATRO.Wawi.Data;
using CYLATRO.Wawi.Data.Query;
using CYLATRO.Wawi.LicenseManagement.Core.Contracts.Service;
using CYLATRO.Wawi.Login.Contracts;
using CYLATRO.Wawi.Workflows.EventBus.Contracts;
using talteNor;
using melveFen.Helper;
using privaNix.Dialogs;
using prireTec;
using prireTec.classes.solsaTec;
using mellaRel;
using mellaRel.Misc;
using mellaRel.StructsAndEnums;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Customers.Types.Customer;
using CYLATRO.Wawi.Customers.Types.CustomerGroup;
using CYLATRO.Wawi.Kundenverwaltung.Core.Contracts;
using CYLATRO.Wawi.Kundenverwaltung.Core.Contracts.Query.CustomerGroupService;
using melveFen.Services.Solr;
using CYLATRO.Wawi.Taxes.Contracts.Types;
using CYLATRO.Wawi.Taxes.Contracts.Query;
using CYLATRO.Wawi.Taxes.Types.TaxClass;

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

        public PreiskalkulationGUI(string cArtikel, string kBenutzer)
        {
            InitializeComponent();
            InitializeControls();
            InitToolTip();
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
                if (artikel.nIstVater > 0)
                {
                    KalkuliereVaterArtikel(artikel.kArtikel, item, kLogbuch);
                    numberOfChanges++;
                    updatedArtikelList.Add(artikel);
                }
                // Artikel VarKombi Kind?
                else if (artikel.kVaterArtikel > 0)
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
            }

            dtpSonderpreisAb.Enabled = false;
            cbSonderpreisPlattform.Enabled = false;
            cbSonderpreisKundengruppe.Enabled = false;
            dtpSonderpreisBis.Enabled = false;
            tbLageranzahl.Enabled = false;
            InitPreis();
            InitPreisGlaettung();

            if (PreiskalkSettings.PreiskalkMode == PreiskalkulationModus.Artikel)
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
            h.orderBy = talteNor.OrderBy.DESC;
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
            talteNor.cylatroRow[] selectedRows = lvLogbuch.getSelectedRows();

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
