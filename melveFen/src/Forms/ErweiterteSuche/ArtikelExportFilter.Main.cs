// The main part of the extended search dialog, which the first commit does not hold: the constructor, the localisation, the list
// handlers the designer wires, GUI2Filter, which writes the rules, categories, suppliers, shops and characteristics the user set
// into the caller's filter on OK, and the filter test, which counts the articles that filter finds. Stand-ins: loading and saving
// filter templates, and filling the field lists (see the constructor).
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using prireTec.dbArtikelFilter;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Forms.ErweiterteSuche
{
    public partial class ArtikelExportFilter
    {
        /// <summary>
        /// The caller's filter object. GUI2Filter clears its joins, conditions, parameters and sort
        /// and writes them anew, so the caller reads the result through the same reference after
        /// the dialog closes.
        /// </summary>
        private readonly DbExportVorlageFilter oFilter;
        private readonly bool bModus;

        /// <summary>Die Schlüssel der gespeicherten Kategorieauswahl; Knoten mit diesen Schlüsseln werden beim Laden angehakt.</summary>
        private string[] cArrKKategorie;

        /// <summary>Die Übersicht des Filters in Textform.</summary>
        private string cUebersicht = string.Empty;

        public ArtikelExportFilter(DbExportVorlageFilter filter, bool bModus)
        {
            // InitializeComponent must run first because InitializeLocalizations sets texts on the
            // controls it creates.
            InitializeComponent();
            InitializeLocalizations();

            oFilter = filter;
            this.bModus = bModus;

            // Index 0 is ascending and index 1 descending. GUI2Filter appends DESC only for index
            // 1, so the order of these two adds matters.
            cbSortierReihenfolge.Items.Add(Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_ArtikelExportFilter_aufsteigend);
            cbSortierReihenfolge.Items.Add(Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_ArtikelExportFilter_absteigend);
            // Ascending is preselected so the sort direction always has a value.
            cbSortierReihenfolge.SelectedIndex = 0;

            // Stand-in: the field lists (cbDatenbankfeld_lv, cbAttributFeld, cbEigeneFelder, cbSortierung) and the rows of the other
            // filters (lvSonstigerFilter) stay empty: no file names the tImportTypFeld rows the article filter offers, nor the other
            // filters' columns and operators (the resource class holds their titles alone); so the rule, attribute and custom field
            // tabs get no row with a field, and the sort none.
        }

        public void InitializeLocalizations()
        {
            // Sets resource texts only. The rule, attribute and custom field tabs reuse the same
            // resources for their mode buttons and column headers.
            Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Erweiterte_Suche;
            tabPageFilterregeln.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Filterregeln;
            rbFilterregelnOr.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Mindestens_eine_Bedingung_erfüllen;
            rbFilterregelnAnd.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Alle_Bedingungen_erfüllen;
            btRegelEntfernen.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Regel__entfernen;
            btRegelHinzufuegen.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations__Regel_hinzufügen;
            chFRFeld.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Datenbankfeld;
            chFROperation.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Operation;
            chFRWert.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Wert;
            tabPageKategorieFilter.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Kategoriefilter;
            btAufklappen.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations__Aufklappen;
            rbKategorieFilterEinzelne.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Nur_Artikel__folgender_Kategorien_berücksichtigen;
            rbKategorieFilterAlle.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Artikel_aller__Kategorien_berücksichtigen;
            btKategorieFilterAuswahlUmkehren.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Auswahl__umkehren;
            cboxKategorieFilterRekursiv.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Unterkategorien__mit_einbeziehen;
            tabPageLieferantenFilter.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Lieferantenfilter;
            cbLieferantenFilterEinzelne.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Nur_Artikel_folgender_Lieferanten_berücksichtigen;
            btLieferantnFilterAuswahlUmkehren.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Auswahl_umke_hren;
            tabPageShopFilter.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Onlineshop_Filter;
            btShopFilterAuswahlUmkehren.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Auswahl_umkehren;
            rbShopFilterEinzelne.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Nur_Artikel_in_folgenden_Onlineshops_berücksichtigen;
            rbShopFilterAlle.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Artikel_aller_Onlineshops_berücksichtigen;
            tabPageSonstigerFilter.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Sonstige_Filter;
            chSOFAnwenden.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Filter_anwenden;
            chSOFFilter.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Filter;
            chSOFWertX.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_X;
            chSOFOperation.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Operation;
            chSOFWertY.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Y;
            tabPageMerkmalFilter.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Merkmalfilter;
            cbAlleArtikelOhneMerkmal.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Alle_Artikel_ohne_Merkmal;
            btnMerkmalEntfernen.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Merkmal_entfernen;
            btnMerkmalHinzufuegen.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Merkmal_hinzufügen;
            rbMerkmalEins.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Artikel_müssen_min__ein_Merkmal___Merkmalwert_besitzen;
            rbMerkmalAlle.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Artikel_müssen_alle_Merkmale___Merkmalwerte_besitzen;
            columnHeader1.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Merkmal;
            columnHeader2.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Merkmalwert;
            tabPageAttributfilter.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Attributfilter;
            rbAttributfilterregelnOr.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Mindestens_eine_Bedingung_erfüllen;
            rbAttributfilterregelnAnd.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Alle_Bedingungen_erfüllen;
            btnAttributEntfernen.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Regel_entfernen;
            btnAttributHinzufuegen.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Regel_hinzufügen;
            columnHeader4.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Datenbankfeld;
            columnHeader5.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Operation;
            columnHeader6.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Wert;
            tabPageEigeneFelderFilter.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Eigene_Felder_Filter;
            rbEigeneFelderfilterregelnOr.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Mindestens_eine_Bedingung_erfüllen;
            rbEigeneFelderfilterregelnAnd.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Alle_Bedingungen_erfüllen;
            btnEigenesFeldEntfernen.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Regel_entfernen;
            btnEigenesFeldHinzufuegen.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Regel_hinzufügen;
            columnHeader7.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Datenbankfeld;
            columnHeader8.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Operation;
            columnHeader9.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Wert;
            btFilterTesten.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Filter__testen;
            btOK.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations__OK;
            btFilterLaden.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations__Filter_laden;
            btFilterSpeichern.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Filter__speichern;
            lFilterName.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Filtername_;
            lFilterAnzahl.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Filtertest_;
            lSortierung.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Export_sortieren_nach;
            btnClose.Text = Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_InitializeLocalizations_Abbrechen;
        }

        /// <summary>
        /// Like the attribute list: column 0 picks the field, column 1 the operation for that field, column 2 the value once a
        /// field is assigned.
        /// </summary>
        private void lvFilterregeln_SubItemClicked(object sender, privaNix.SubItemEventArgs e)
        {
            // Column 0: the field combo starts on its first entry, or on none when the field list
            // is empty, and then opens over the clicked cell.
            if (e.SubItem == 0)
            {
                cbDatenbankfeld_lv.SelectedIndex = cbDatenbankfeld_lv.Items.Count > 0 ? 0 : -1;
                lvFilterregeln.StartEditing(cbDatenbankfeld_lv, e.Item, e.SubItem);
            }
            else if (e.SubItem == 1)
            {
                // Column 1: the editor comes from gibCBmitOperationen for this row, built with
                // cbOperation_lv.
                Control ctrl = privaNix.Global.gibCBmitOperationen(e.Item, cbOperation_lv);
                lvFilterregeln.StartEditing(ctrl, e.Item, e.SubItem);
            }
            else if (e.SubItem == 2)
            {
                // Column 2: rows from neueRegel carry an empty-string Tag, so their value cell
                // stays closed until a field has been assigned.
                if (e.Item.Tag.ToString() != "")
                {
                    lvFilterregeln.StartEditing(tbWert_lv, e.Item, e.SubItem);
                }
            }
        }

        /// <summary>
        /// Articles without any characteristic need no characteristic list, so the list and its controls are off while the box
        /// is checked.
        /// </summary>
        private void cbAlleArtikelOhneMerkmal_CheckedChanged(object sender, EventArgs e)
        {
            bool bMerkmale = !cbAlleArtikelOhneMerkmal.Checked;
            lvMerkmalfilter.Enabled = bMerkmale;
            btnMerkmalHinzufuegen.Enabled = bMerkmale;
            btnMerkmalEntfernen.Enabled = bMerkmale;
            // The one-or-all choice matters only for list rows, so it is switched together with
            // them.
            rbMerkmalEins.Enabled = bMerkmale;
            rbMerkmalAlle.Enabled = bMerkmale;
        }

        private void btnMerkmalHinzufuegen_Click(object sender, EventArgs e)
        {
            // A new row has two empty cells, characteristic and value. baueMerkmalfilter skips
            // rows where both stay empty, so an untouched row adds no condition.
            ListViewItem lvi = new ListViewItem(string.Empty);
            lvi.SubItems.Add(string.Empty);
            lvMerkmalfilter.Items.Add(lvi);
        }

        private void btnMerkmalEntfernen_Click(object sender, EventArgs e)
        {
            // All three remove buttons share entferneErsteMarkierte and differ only in the hint
            // they show.
            entferneErsteMarkierte(lvMerkmalfilter, Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_btnMerkmalEntfernen_Click_Bitte_markieren_Sie_ein_Merkmal___Merkmalwert__den_Sie_löschen_möchten_);
        }

        private void btnAttributHinzufuegen_Click(object sender, EventArgs e)
        {
            // A fresh item is built per click because a ListViewItem can belong to only one list.
            lvAttributFilter.Items.Add(neueRegel());
        }

        private void btnAttributEntfernen_Click(object sender, EventArgs e)
        {
            entferneErsteMarkierte(lvAttributFilter, Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_btnAttributEntfernen_Click_Bitte_markieren_Sie_ein_Attribut__das_Sie_löschen_möchten_);
        }

        private void btnEigenesFeldHinzufuegen_Click(object sender, EventArgs e)
        {
            lvEigeneFelder.Items.Add(neueRegel());
        }

        private void btnEigenesFeldEntfernen_Click(object sender, EventArgs e)
        {
            entferneErsteMarkierte(lvEigeneFelder, Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_btnEigenesFeldEntfernen_Click_Bitte_markieren_Sie_ein_Eigenesfeld__das_Sie_löschen_möchten_);
        }

        /// <summary>A new rule row as btRegelHinzufuegen_Click builds it: unassigned, empty value, pink cells still to fill.</summary>
        private static ListViewItem neueRegel()
        {
            // Both the field cell and the operation cell start with the same unassigned text.
            ListViewItem lvi = new ListViewItem("nicht zugeordnet");
            // The empty-string Tag marks the row as unassigned: its value cell stays closed, and
            // baueRegeln skips it because only a dbImportTypFeld Tag counts.
            lvi.Tag = string.Empty;
            // Without this, the row's own style would override the per-cell colours set below.
            lvi.UseItemStyleForSubItems = false;
            lvi.BackColor = Color.LightPink;
            lvi.SubItems.Add("nicht zugeordnet");
            lvi.SubItems.Add("");
            lvi.SubItems[1].BackColor = Color.LightPink;
            lvi.SubItems[2].BackColor = Color.LightPink;
            return lvi;
        }

        /// <summary>Removes the first selected row, as btRegelEntfernen_Click does, or asks the user to select one.</summary>
        private void entferneErsteMarkierte(ListView lv, string cHinweis)
        {
            if (lv.SelectedItems.Count > 0)
            {
                // Only the first selected row is removed, even when several are selected.
                lv.Items.RemoveAt(lv.SelectedIndices[0]);
            }
            else
            {
                // With no selection nothing is removed, and the caller's hint tells the user what
                // to select.
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(cHinweis, false);
            }
        }

        /// <summary>
        /// Writes what the dialog shows into the caller's filter: each tab adds one condition on tartikel, the values as
        /// parameters; a tab left at "all" adds none. The overview text (cUebersicht) is written alongside.
        /// </summary>
        private void GUI2Filter()
        {
            // Everything is cleared first so that repeated calls, such as a test followed by OK,
            // do not pile up conditions, parameters or overview lines.
            oFilter.lJoins.Clear();
            oFilter.lBedingungen.Clear();
            oFilter.dParameter.Clear();
            oFilter.cSortierung = "";
            cUebersicht = string.Empty;

            // The rule list is combined with OR when its OR button is checked and with AND
            // otherwise. An empty result adds neither a condition nor an overview line.
            string cRegeln = baueRegeln(lvFilterregeln, rbFilterregelnOr.Checked);
            if (cRegeln.Length > 0)
            {
                oFilter.lBedingungen.Add(cRegeln);
                // The overview line names the combination mode that was used.
                cUebersicht += Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_GUI2Filter_Filterregeln
                    + (rbFilterregelnOr.Checked ? Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_GUI2Filter___Mindestens_eine_Bedingung_erfüllen_
                        : Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_GUI2Filter___Alle_Bedingungen_erfüllen_);
            }

            // Only the restricted choice adds a condition; the all-categories choice writes just
            // its overview line.
            if (rbKategorieFilterEinzelne.Checked)
            {
                cUebersicht += "\r\n" + Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_GUI2Filter_Folgende_Kategorien_werden_nur_berücksichtigt_
                    + (cboxKategorieFilterRekursiv.Checked ? Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_GUI2Filter___inkl__Unterkategorien_ : "");
                // The checked keys arrive as one semicolon-separated string, and
                // RemoveEmptyEntries drops any empty piece, e.g. "3;7;" gives 3 and 7. The keys
                // are also kept in cArrKKategorie.
                cArrKKategorie = gibCheckedKategorieKeys(0).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                string[] cArrKeys = cArrKKategorie;
                if (cboxKategorieFilterRekursiv.Checked)
                {
                    // The tree loads lazily, so the subcategories of each checked category are loaded here before their keys count.
                    cArrKeys = cArrKeys.Concat(tvKategorieFilter.Nodes.Cast<TreeNode>().SelectMany(gibUnterkategorienVonMarkierten)).Distinct().ToArray();
                }
                // With no key checked, baueListe yields NULL, so the condition matches no article
                // rather than all.
                oFilter.lBedingungen.Add("tartikel.kArtikel IN (SELECT kArtikel FROM tkategorieartikel WHERE kKategorie IN (" + baueListe(cArrKeys) + "))");
            }
            else
            {
                cUebersicht += "\r\n" + Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_GUI2Filter_Alle_Kategorien_berücksichtigen;
            }

            // Left unchecked, the supplier tab adds neither a condition nor an overview line.
            if (cbLieferantenFilterEinzelne.Checked)
            {
                cUebersicht += "\r\n" + Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_GUI2Filter_Folgende_Lieferanten_werden_nur_berücksichtigt_;
                // gibCheckedKeys appends each checked supplier's name to cUebersicht, so the
                // heading written just above must come before this call.
                oFilter.lBedingungen.Add("tartikel.kArtikel IN (SELECT tArtikel_kArtikel FROM tliefartikel WHERE tLieferant_kLieferant IN ("
                    + baueListe(gibCheckedKeys(clbLieferantenFilter)) + "))");
            }

            if (rbShopFilterEinzelne.Checked)
            {
                cUebersicht += "\r\n" + Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_GUI2Filter_Folgende_Shops_werden_nur_berücksichtigt_;
                // Shops follow the same pattern as suppliers: keys from the checked list go into
                // the condition and names into the overview.
                oFilter.lBedingungen.Add("tartikel.kArtikel IN (SELECT kArtikel FROM tArtikelShop WHERE kShop IN (" + baueListe(gibCheckedKeys(clbShopFilter)) + "))");
            }
            else
            {
                // Unlike suppliers, the unrestricted shop choice still writes an overview line.
                cUebersicht += "\r\n" + Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_GUI2Filter_Alle_Shops_berücksichtigen;
            }

            // baueMerkmalfilter writes its own overview lines and returns empty when the tab sets
            // nothing.
            string cMerkmale = baueMerkmalfilter();
            if (cMerkmale.Length > 0)
            {
                oFilter.lBedingungen.Add(cMerkmale);
            }

            // With no sort field selected, cSortierung stays empty from the reset above.
            prireTec.dbArtikelFilter.dbImportTypFeld oSortierung = cbSortierung.SelectedItem as prireTec.dbArtikelFilter.dbImportTypFeld;
            if (oSortierung != null)
            {
                // Index 1 gives DESC and anything else ASC, e.g. a field whose cDBFeld is cName
                // with index 1 gives "tartikel.cName DESC".
                oFilter.cSortierung = "tartikel." + oSortierung.get("cDBFeld") + (cbSortierReihenfolge.SelectedIndex == 1 ? " DESC" : " ASC");
            }
        }

        /// <summary>
        /// The rules of a rule list with an assigned field, joined with AND, or with OR when <paramref name="bOder"/>; empty
        /// without such a rule. Column 1's tag holds the operation code that privaNix.Global.gibCBmitOperationen offers.
        /// </summary>
        private string baueRegeln(ListView lv, bool bOder)
        {
            // Only rows whose Tag is a field take part. The operation code comes from column 1's
            // Tag (null becomes empty) and the value from column 2's text. Rules that build to
            // empty, such as one with an unknown code, are dropped.
            var lRegeln = lv.Items.Cast<ListViewItem>().Where(lvi => lvi.Tag is prireTec.dbArtikelFilter.dbImportTypFeld)
                .Select(lvi => baueRegel((prireTec.dbArtikelFilter.dbImportTypFeld)lvi.Tag, Convert.ToString(lvi.SubItems[1].Tag), lvi.SubItems[2].Text))
                .Where(cRegel => cRegel.Length > 0).ToList();
            // Each rule is wrapped in parentheses before joining, e.g. rules A and B with OR give
            // "(A) OR (B)", so operators inside a rule cannot mix with the join.
            return lRegeln.Count == 0 ? "" : "(" + string.Join(bOder ? ") OR (" : ") AND (", lRegeln) + ")";
        }

        private string baueRegel(prireTec.dbArtikelFilter.dbImportTypFeld oFeld, string cOperation, string cWert)
        {
            // Every rule targets the tartikel column named by the field's cDBFeld.
            string cSpalte = "tartikel." + oFeld.get("cDBFeld");
            switch (cOperation)
            {
                // Codes 10 and 11 compare against 1 and 0 and need no value.
                case "10":
                    return cSpalte + " = 1";
                case "11":
                    return cSpalte + " = 0";
                // Codes 20 to 22 compare numbers. The value goes through gibZahl into a parameter
                // and never into the SQL text.
                case "20":
                    return cSpalte + " < " + oFilter.NeuerParameter(gibZahl(cWert));
                case "21":
                    return cSpalte + " = " + oFilter.NeuerParameter(gibZahl(cWert));
                case "22":
                    return cSpalte + " > " + oFilter.NeuerParameter(gibZahl(cWert));
                // Codes 30 and 31 compare against the literals Y and N.
                case "30":
                    return cSpalte + " = 'Y'";
                case "31":
                    return cSpalte + " = 'N'";
                // Codes 40 and 41 compare dates strictly after or before the parsed value.
                case "40":
                    return cSpalte + " > " + oFilter.NeuerParameter(gibDatum(cWert));
                case "41":
                    return cSpalte + " < " + oFilter.NeuerParameter(gibDatum(cWert));
                case "42":
                    // Code 42 converts the column to date, so the time of day is ignored and only
                    // the day must match.
                    return "CONVERT(date, " + cSpalte + ") = " + oFilter.NeuerParameter(gibDatum(cWert));
                // Codes 50 to 52 match at the start, at the end or anywhere by placing % around
                // the value, and 56 to 58 are their NOT LIKE counterparts, e.g. 52 with "abc"
                // binds "%abc%".
                case "50":
                    return cSpalte + " LIKE " + oFilter.NeuerParameter(cWert + "%");
                case "56":
                    return cSpalte + " NOT LIKE " + oFilter.NeuerParameter(cWert + "%");
                case "51":
                    return cSpalte + " LIKE " + oFilter.NeuerParameter("%" + cWert);
                case "57":
                    return cSpalte + " NOT LIKE " + oFilter.NeuerParameter("%" + cWert);
                case "52":
                    return cSpalte + " LIKE " + oFilter.NeuerParameter("%" + cWert + "%");
                case "58":
                    return cSpalte + " NOT LIKE " + oFilter.NeuerParameter("%" + cWert + "%");
                // Codes 53 and 59 compare the text exactly, as equal or unequal.
                case "53":
                    return cSpalte + " = " + oFilter.NeuerParameter(cWert);
                case "59":
                    return cSpalte + " <> " + oFilter.NeuerParameter(cWert);
                // Codes 54 and 55 test for NULL and ignore the value.
                case "54":
                    return cSpalte + " IS NULL";
                case "55":
                    return cSpalte + " IS NOT NULL";
                // Any other code, including an empty one, yields an empty string, which baueRegeln
                // discards.
                default:
                    return "";
            }
        }

        /// <summary>The value as a number as EingabenCheck writes it (current culture); 0 when empty.</summary>
        private static decimal gibZahl(string cWert)
        {
            // NumberStyles.Any with the current culture accepts group separators and currency
            // signs, e.g. under a German culture "1.234,5" gives 1234.5. Text it cannot read
            // throws FormatException out of GUI2Filter.
            return string.IsNullOrEmpty(cWert) ? 0m : decimal.Parse(cWert, NumberStyles.Any, CultureInfo.CurrentCulture);
        }

        /// <summary>The date as EingabenCheck writes it (dd.MM.yyyy); today when empty, as the rule list's own fallback.</summary>
        private static DateTime gibDatum(string cWert)
        {
            // Only the exact two-digit day, two-digit month and four-digit year form separated by
            // dots is accepted; any other text throws FormatException.
            return string.IsNullOrEmpty(cWert) ? DateTime.Today : DateTime.ParseExact(cWert, "dd.MM.yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>The keys as a list of parameters; with no key NULL, so the condition matches nothing.</summary>
        private string baueListe(System.Collections.Generic.IEnumerable<string> cKeys)
        {
            // Each key becomes an int parameter, and a key that is not a number throws. E.g. keys
            // "3" and "7" give two parameter names joined by a comma.
            string cListe = string.Join(", ", cKeys.Select(cKey => oFilter.NeuerParameter(Convert.ToInt32(cKey))));
            // In SQL, IN (NULL) never matches, so an empty choice filters out every article
            // instead of producing malformed SQL.
            return cListe.Length == 0 ? "NULL" : cListe;
        }

        /// <summary>The keys (BasicItem.wert) of the checked entries; each checked name goes into the overview.</summary>
        private System.Collections.Generic.List<string> gibCheckedKeys(CheckedListBox clb)
        {
            var lKeys = new System.Collections.Generic.List<string>();
            // CheckedItems follows the list's order, so keys and overview names come out in the
            // order shown.
            foreach (talteNor.BasicItem bi in clb.CheckedItems)
            {
                lKeys.Add(bi.wert);
                cUebersicht += "\r\n" + bi.name;
            }
            return lKeys;
        }

        /// <summary>The keys of every subcategory below a checked node, loading each level as holeUnterkategorien does on expand.</summary>
        private System.Collections.Generic.IEnumerable<string> gibUnterkategorienVonMarkierten(TreeNode tn)
        {
            // A checked node returns its whole subtree. An unchecked node passes the search on to
            // its children, so checked nodes at any depth are found.
            if (tn.Checked)
            {
                return gibAlleUnterkategorien(tn);
            }
            return tn.Nodes.Cast<TreeNode>().SelectMany(gibUnterkategorienVonMarkierten).ToList();
        }

        private System.Collections.Generic.IEnumerable<string> gibAlleUnterkategorien(TreeNode tn)
        {
            // Children are loaded before tn.Nodes is read, so branches that were never expanded
            // still contribute their keys. The recursion loads every level below the node.
            holeUnterkategorien(tn);
            var lKeys = new System.Collections.Generic.List<string>();
            foreach (TreeNode t in tn.Nodes)
            {
                // Node names hold the category keys.
                lKeys.Add(t.Name);
                lKeys.AddRange(gibAlleUnterkategorien(t));
            }
            return lKeys;
        }

        /// <summary>
        /// The characteristic tab as one condition on tartikel. "Alle Artikel ohne Merkmal": the articles without any
        /// characteristic. Else each row names a characteristic (tMerkmal.cName), a value in the standard language
        /// (tMerkmalWertSprache.cWert, as the characteristic search reads it) or both, and the article must have one of the rows
        /// (rbMerkmalEins) or all of them; empty without such a row.
        /// </summary>
        private string baueMerkmalfilter()
        {
            // This choice overrides the list: its rows are ignored and one NOT IN condition is
            // returned.
            if (cbAlleArtikelOhneMerkmal.Checked)
            {
                cUebersicht += "\r\n" + Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_GUI2Filter_Merkmalfilter + "\r\n" + cbAlleArtikelOhneMerkmal.Text;
                return "tartikel.kArtikel NOT IN (SELECT kArtikel FROM tArtikelMerkmal)";
            }

            var lRegeln = new System.Collections.Generic.List<string>();
            string cZeilen = string.Empty;
            foreach (ListViewItem lvi in lvMerkmalfilter.Items)
            {
                // Both cells are trimmed, so a row of spaces counts as empty and is skipped.
                string cMerkmal = lvi.Text.Trim();
                string cWert = lvi.SubItems.Count > 1 ? lvi.SubItems[1].Text.Trim() : string.Empty;
                if (cMerkmal.Length == 0 && cWert.Length == 0)
                {
                    continue;
                }
                var lTeile = new System.Collections.Generic.List<string>();
                // A row with only a name matches any value of that characteristic, and a row with
                // only a value matches it under any characteristic. With both filled, both must
                // hold.
                if (cMerkmal.Length > 0)
                {
                    lTeile.Add("tMerkmal.cName = " + oFilter.NeuerParameter(cMerkmal));
                }
                if (cWert.Length > 0)
                {
                    lTeile.Add("tMerkmalWertSprache.cWert = " + oFilter.NeuerParameter(cWert));
                }
                // The LEFT JOIN keeps characteristics whose value has no text in the standard
                // language, so a row with only a name still finds them.
                lRegeln.Add("tartikel.kArtikel IN (SELECT tArtikelMerkmal.kArtikel FROM tArtikelMerkmal"
                    + " JOIN tMerkmal ON tMerkmal.kMerkmal = tArtikelMerkmal.kMerkmal"
                    + " LEFT JOIN tMerkmalWertSprache ON tMerkmalWertSprache.kMerkmalWert = tArtikelMerkmal.kMerkmalWert"
                    + " AND tMerkmalWertSprache.kSprache = (SELECT TOP 1 kSprache FROM tSpracheUsed WHERE nStandard = 1)"
                    + " WHERE " + string.Join(" AND ", lTeile) + ")");
                // Each row's characteristic and value go into the overview, with an empty part
                // left blank.
                cZeilen += "\r\n" + Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_GUI2Filter_Merkmal + " " + cMerkmal
                    + " " + Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_GUI2Filter_Merkmalwert + " " + cWert;
            }
            // No usable row means no condition and no overview heading.
            if (lRegeln.Count == 0)
            {
                return string.Empty;
            }

            cUebersicht += "\r\n" + Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_GUI2Filter_Merkmalfilter
                + (rbMerkmalEins.Checked ? Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_GUI2Filter___Mindestens_ein_Merkmal___Merkmalwert_muss_vorhanden_sein_
                    : Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_GUI2Filter___Alle_Merkmale___Merkmalwerte_müssen_vorhanden_sein_)
                + cZeilen;
            // Rows combine with OR when rbMerkmalEins is checked and with AND otherwise, each row
            // in parentheses as in baueRegeln.
            return "(" + string.Join(rbMerkmalEins.Checked ? ") OR (" : ") AND (", lRegeln) + ")";
        }

        /// <summary>
        /// Counts the articles that the filter the dialog shows finds, with the joins and conditions the caller gets (on tartikel,
        /// the values as parameters), and shows the number in the test's label.
        /// </summary>
        private void btFilterTesten_Click(object sender, EventArgs e)
        {
            // The same GUI2Filter that OK runs fills oFilter, so the count reflects what the
            // caller would receive.
            GUI2Filter();
            // TrimEnd strips the trailing space left when the last part of the statement is empty.
            string cSQL = "SELECT COUNT(*) FROM tartikel " + oFilter.BaueFilterJoinStatement(false) + " " + oFilter.BaueFilterWhereStatement();
            // Each collected parameter is passed by name, matching the names NeuerParameter put
            // into the SQL.
            int nAnzahl = prireTec.DB.getScalar<int>(cSQL.TrimEnd(), oFilter.dParameter.Select(p => new prireTec.pelriTix(p.Key, p.Value)).ToArray());
            lFilterAnzahl.Text = gibFilterText(nAnzahl);
        }

        private static string gibFilterText(int nAnzahl)
        {
            return Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_gibFilterText_Filtertest__Es_wurden_ + nAnzahl
                + Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_gibFilterText__Artikel_mit_diesem_Filter_gefunden_;
        }

        /// <summary>
        /// Stand-in: loading a filter template; no file names where the templates are kept or their format (the users' search
        /// filters' record cylatroBenutzersuchfilter and its serializer are in no file either).
        /// </summary>
        private void btFilterLaden_Click(object sender, EventArgs e)
        {
        }

        /// <summary>Stand-in: saving a filter template; see btFilterLaden_Click.</summary>
        private void btFilterSpeichern_Click(object sender, EventArgs e)
        {
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // The filter is written before closing, so it is complete when the caller's ShowDialog
            // returns OK.
            GUI2Filter();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel closes without calling GUI2Filter.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ArtikelExportFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape takes the same path as the cancel button.
            if (e.KeyChar == (char)Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
        }
    }
}
