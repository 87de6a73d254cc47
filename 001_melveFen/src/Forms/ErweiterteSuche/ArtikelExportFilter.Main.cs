// Stand-in part: the main part of the extended search dialog (GUI2Filter building the filter's SQL, the filter test, loading and
// saving filter templates, filling the field lists) is not in the first commit; this part holds the constructor, the localisation
// and the list handlers the designer wires, and OK hands the caller's filter back unchanged.
using System;
using System.Drawing;
using System.Windows.Forms;
using prireTec.dbArtikelFilter;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Forms.ErweiterteSuche
{
    public partial class ArtikelExportFilter
    {
        private readonly DbExportVorlageFilter oFilter;
        private readonly bool bModus;

        /// <summary>Die Schlüssel der gespeicherten Kategorieauswahl; Knoten mit diesen Schlüsseln werden beim Laden angehakt.</summary>
        private string[] cArrKKategorie;

        /// <summary>Die Übersicht des Filters in Textform.</summary>
        private string cUebersicht = string.Empty;

        public ArtikelExportFilter(DbExportVorlageFilter filter, bool bModus)
        {
            InitializeComponent();
            InitializeLocalizations();

            oFilter = filter;
            this.bModus = bModus;

            cbSortierReihenfolge.Items.Add(Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_ArtikelExportFilter_aufsteigend);
            cbSortierReihenfolge.Items.Add(Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_ArtikelExportFilter_absteigend);
            cbSortierReihenfolge.SelectedIndex = 0;
        }

        public void InitializeLocalizations()
        {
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
            if (e.SubItem == 0)
            {
                cbDatenbankfeld_lv.SelectedIndex = cbDatenbankfeld_lv.Items.Count > 0 ? 0 : -1;
                lvFilterregeln.StartEditing(cbDatenbankfeld_lv, e.Item, e.SubItem);
            }
            else if (e.SubItem == 1)
            {
                Control ctrl = privaNix.Global.gibCBmitOperationen(e.Item, cbOperation_lv);
                lvFilterregeln.StartEditing(ctrl, e.Item, e.SubItem);
            }
            else if (e.SubItem == 2)
            {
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
            rbMerkmalEins.Enabled = bMerkmale;
            rbMerkmalAlle.Enabled = bMerkmale;
        }

        private void btnMerkmalHinzufuegen_Click(object sender, EventArgs e)
        {
            ListViewItem lvi = new ListViewItem(string.Empty);
            lvi.SubItems.Add(string.Empty);
            lvMerkmalfilter.Items.Add(lvi);
        }

        private void btnMerkmalEntfernen_Click(object sender, EventArgs e)
        {
            entferneErsteMarkierte(lvMerkmalfilter, Resources.PreislistenDruckEinstellungResources.ArtikelExportFilter_btnMerkmalEntfernen_Click_Bitte_markieren_Sie_ein_Merkmal___Merkmalwert__den_Sie_löschen_möchten_);
        }

        private void btnAttributHinzufuegen_Click(object sender, EventArgs e)
        {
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
            ListViewItem lvi = new ListViewItem("nicht zugeordnet");
            lvi.Tag = string.Empty;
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
                lv.Items.RemoveAt(lv.SelectedIndices[0]);
            }
            else
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(cHinweis, false);
            }
        }

        /// <summary>Stand-in: the filter test needs the filter's SQL (GUI2Filter), which the first commit does not hold.</summary>
        private void btFilterTesten_Click(object sender, EventArgs e)
        {
        }

        /// <summary>Stand-in: loading a filter template is not in the first commit.</summary>
        private void btFilterLaden_Click(object sender, EventArgs e)
        {
        }

        /// <summary>Stand-in: saving a filter template is not in the first commit.</summary>
        private void btFilterSpeichern_Click(object sender, EventArgs e)
        {
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ArtikelExportFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
        }
    }
}
