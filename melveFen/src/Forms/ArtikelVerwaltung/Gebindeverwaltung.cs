/*
 * Edits the packaging units of one article, each with a unit name, a piece count, an EAN and a
 * UPC. OnLoad fills the unit choice and reads the article's stored units into _lGebinde, which is
 * the only working copy: adding and removing change it, and the list view is rebuilt from it each
 * time. Removed units that already carry a key are kept in _lEntfernt. Nothing reaches the
 * database until OK passes Pruefe; Speichern then deletes those removed units first and saves
 * every unit still in the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using GebindeResources = melveFen.Forms.ArtikelVerwaltung.Resources.Gebindeverwaltung;

namespace melveFen.Forms.ArtikelVerwaltung
{
    /// <summary>
    /// The packaging units of an article (tGebinde): each with its unit, the number of pieces it holds and its own EAN
    /// and UPC. Units are added from the units of the Wawi and removed; OK checks the numbers (EAN and UPC with their
    /// check digit, no number twice, none that the article itself or another article already carries) and saves.
    /// </summary>
    public class Gebindeverwaltung : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Key of the article whose units are edited; new units get it, and Pruefe uses it to tell
        /// this article's numbers from those of other articles.
        /// </summary>
        private readonly int _kArtikel;
        private readonly cylatroGebindeList _lGebinde = new cylatroGebindeList();
        /// <summary>
        /// Removed units that are already stored, recognised by kGebinde &gt; 0. They are deleted
        /// only when saving, so Cancel leaves the database unchanged.
        /// </summary>
        private readonly List<cylatroGebinde> _lEntfernt = new List<cylatroGebinde>();
        private cylatroDialogHeader dialogHeader;
        private ListView lvGebinde;
        private GroupBox gbGebinde;
        private ComboBox cbEinheit;
        private NumericUpDown nudAnzahl;
        private TextBox tbEAN;
        private TextBox tbUPC;
        private Button btnHinzufuegen;
        private Button btnEntfernen;
        private cylatroDialogFooter dialogFooter;

        /// <summary>
        /// Only Cancel sets a DialogResult on its own, so Esc and Cancel close the form. OK just
        /// runs Speichern, which sets DialogResult.OK only after the checks pass.
        /// </summary>
        public Gebindeverwaltung(int kArtikel)
        {
            _kArtikel = kArtikel;
            InitializeComponent();
            var cancel = dialogFooter.getButton(cylatroFooterType.Cancel);
            cancel.DialogResult = DialogResult.Cancel;
            CancelButton = cancel;
            dialogFooter.getButton(cylatroFooterType.OK).Click += (sender, e) => Speichern();
            btnHinzufuegen.Click += (sender, e) => Hinzufuegen();
            btnEntfernen.Click += (sender, e) => Entfernen();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Unit names in the language marked standard in tSpracheUsed, sorted by name. The
            // first one is preselected; with none at all, Hinzufuegen refuses to add.
            var lEinheiten = new cylatroEinheitspracheList();
            lEinheiten.fillListFromDB("SELECT tEinheitSprache.* FROM tEinheitSprache JOIN tSpracheUsed ON tSpracheUsed.kSprache = tEinheitSprache.kSprache " +
                "AND tSpracheUsed.nStandard = 1 ORDER BY tEinheitSprache.cName", true);
            cbEinheit.Items.AddRange(lEinheiten.Select(oEinheit => oEinheit.cName).Cast<object>().ToArray());
            if (cbEinheit.Items.Count > 0)
                cbEinheit.SelectedIndex = 0;
            _lGebinde.fillByArtikel(_kArtikel);
            ZeigeGebinde();
        }

        private void ZeigeGebinde()
        {
            // Rebuilds every row. The Tag of each row holds the unit object, so Entfernen can map
            // selected rows back to entries of _lGebinde.
            lvGebinde.Items.Clear();
            foreach (cylatroGebinde oGebinde in _lGebinde)
            {
                lvGebinde.Items.Add(new ListViewItem(new[]
                {
                    oGebinde.get("cName", true), oGebinde.fAnzahl.ToString("0.####", CultureInfo.CurrentCulture), oGebinde.cEAN, oGebinde.cUPC
                })
                {
                    Tag = oGebinde
                });
            }
        }

        private void Hinzufuegen()
        {
            if (cbEinheit.Items.Count == 0)
            {
                cylatroMessageBox.Show(GebindeResources.MessageBox_KeineEinheitenGefunden, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The EAN and UPC are trimmed here, so Pruefe sees no surrounding blanks. The unit is
            // stored by the name shown in the combo box.
            var oGebinde = new cylatroGebinde { kArtikel = _kArtikel, fAnzahl = (double)nudAnzahl.Value, cEAN = tbEAN.Text.Trim(), cUPC = tbUPC.Text.Trim() };
            oGebinde.set("cName", cbEinheit.Text);
            _lGebinde.Add(oGebinde);
            tbEAN.Text = tbUPC.Text = string.Empty;
            ZeigeGebinde();
        }

        private void Entfernen()
        {
            if (lvGebinde.SelectedItems.Count == 0)
            {
                cylatroMessageBox.Show(GebindeResources.GebindeEntfernen_KeineAuswahlGetroffen, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            foreach (cylatroGebinde oGebinde in lvGebinde.SelectedItems.Cast<ListViewItem>().Select(oZeile => (cylatroGebinde)oZeile.Tag).ToList())
            {
                _lGebinde.Remove(oGebinde);
                // Units added in this session have no key yet, so they simply leave the list; only
                // stored ones are queued for deletion.
                if (oGebinde.getInt("kGebinde") > 0)
                    _lEntfernt.Add(oGebinde);
            }
            ZeigeGebinde();
        }

        /// <summary>Saves the units when their numbers pass the checks; otherwise the faults are shown and the dialog stays open.</summary>
        private void Speichern()
        {
            List<string> lFehler = Pruefe();
            if (lFehler.Count > 0)
            {
                cylatroMessageBox.Show(GebindeResources.Validation_MessageBox + Environment.NewLine + string.Join(Environment.NewLine, lFehler), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Deletions run before saves, and both run only after Pruefe returned no faults.
            foreach (cylatroGebinde oGebinde in _lEntfernt)
                oGebinde.deleteInDB();
            foreach (cylatroGebinde oGebinde in _lGebinde)
                oGebinde.saveInDB();
            DialogResult = DialogResult.OK;
        }

        /// <summary>The faults of the units' numbers, one line each.</summary>
        private List<string> Pruefe()
        {
            var lFehler = new List<string>();
            foreach (cylatroGebinde oGebinde in _lGebinde)
            {
                if (oGebinde.cEAN.Length > 0 && !IstGueltig(oGebinde.cEAN, 8, 13))
                    lFehler.Add(GebindeResources.Validation_EAN + " " + oGebinde.cEAN);
                if (oGebinde.cUPC.Length > 0 && !IstGueltig(oGebinde.cUPC, 12))
                    lFehler.Add(GebindeResources.Validation_UPC + " " + oGebinde.cUPC);
            }
            // EANs and UPCs form one pool, so an EAN equal to another unit's UPC also counts as a
            // duplicate. Empty numbers are left out.
            List<string> lNummern = _lGebinde.SelectMany(oGebinde => new[] { oGebinde.cEAN, oGebinde.cUPC }).Where(cNummer => cNummer.Length > 0).ToList();
            foreach (string cDoppelt in lNummern.GroupBy(cNummer => cNummer).Where(oGruppe => oGruppe.Count() > 1).Select(oGruppe => oGruppe.Key))
                lFehler.Add(GebindeResources.Validation_DoppeltVergebeneNummern + " " + cDoppelt);
            if (lNummern.Count == 0)
                return lFehler;

            // Each distinct number becomes its own parameter @cNummer0, @cNummer1 and so on. Only
            // the parameter names go into the IN list, never the numbers.
            var aParameter = lNummern.Distinct().Select((cNummer, i) => new pelriTix("@cNummer" + i, cNummer)).ToList();
            string cIn = string.Join(", ", aParameter.Select(oParameter => oParameter.Name));
            aParameter.Add(new pelriTix("@kArtikel", _kArtikel));
            // For each article the query matches its barcode and its UPC, and also the unit
            // numbers of every other article. The units stored for this article are skipped
            // because the dialog replaces them. A match on this article's own barcode or UPC
            // therefore means the number is already taken by the article itself.
            DataTable oVergeben = DB.getDataRows(
                "SELECT tArtikel.kArtikel, tArtikel.cArtNr, Nummer.cNummer FROM dbo.tArtikel " +
                "CROSS APPLY (SELECT tArtikel.cBarcode AS cNummer UNION ALL SELECT tArtikel.cUPC " +
                "UNION ALL SELECT tGebinde.cEAN FROM dbo.tGebinde WHERE tGebinde.kArtikel = tArtikel.kArtikel AND tArtikel.kArtikel <> @kArtikel " +
                "UNION ALL SELECT tGebinde.cUPC FROM dbo.tGebinde WHERE tGebinde.kArtikel = tArtikel.kArtikel AND tArtikel.kArtikel <> @kArtikel) AS Nummer " +
                "WHERE Nummer.cNummer IN (" + cIn + ") ORDER BY tArtikel.cArtNr",
                aParameter.ToArray());
            foreach (DataRow oZeile in oVergeben.Rows)
            {
                bool bSelberArtikel = Convert.ToInt32(oZeile["kArtikel"], CultureInfo.InvariantCulture) == _kArtikel;
                lFehler.Add((bSelberArtikel ? GebindeResources.Validation_NummernBereitsFuerSelbenArtikelVorhanden : GebindeResources.Validation_NummernBereitsFuerAndereArtikelVorhanden)
                    + " " + string.Format(GebindeResources.Validation_Vorhanden_FormatFuerAnzeigeDerArtikel, oZeile["cArtNr"], oZeile["cNummer"]));
            }
            return lFehler;
        }

        /// <summary>True for digits of one of the lengths whose last digit is the check digit (GS1: weights 3 and 1 from the right).</summary>
        private static bool IstGueltig(string cNummer, params int[] aLaengen)
        {
            if (!aLaengen.Contains(cNummer.Length) || !cNummer.All(char.IsDigit))
                return false;
            // Worked example for the EAN-8 96385074: the digits before the check digit, read from
            // the right, are 7,0,5,8,3,6,9. Weighted 3,1,3,…, they give 21+0+15+8+9+6+27 = 86.
            // Then (10 − 6) % 10 = 4, which equals the last digit.
            int nSumme = cNummer.Take(cNummer.Length - 1).Reverse().Select((cZiffer, i) => (cZiffer - '0') * (i % 2 == 0 ? 3 : 1)).Sum();
            return (10 - nSumme % 10) % 10 == cNummer[cNummer.Length - 1] - '0';
        }

        /// <summary>
        /// The fill list view is added first and the docked bars after it. WinForms docks the
        /// controls added later first, so the list takes only the space the header, unit group and
        /// footer leave free.
        /// </summary>
        private void InitializeComponent()
        {
            dialogHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Name = nameof(dialogHeader),
                Text = GebindeResources.Header_Titel,
                Description = GebindeResources.Header_Beschreibung
            };
            lvGebinde = new ListView { Dock = DockStyle.Fill, FullRowSelect = true, HideSelection = false, View = View.Details, Name = nameof(lvGebinde) };
            foreach (string cSpalte in new[] { GebindeResources.Tabelle_Einheit, GebindeResources.Tabelle_Anzahl, GebindeResources.Tabelle_EAN, GebindeResources.Tabelle_UPC })
                lvGebinde.Columns.Add(cSpalte, 140);
            cbEinheit = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 140, Name = nameof(cbEinheit) };
            nudAnzahl = new NumericUpDown { Minimum = 0.0001m, Maximum = 999999m, DecimalPlaces = 4, Value = 1m, Width = 90, Name = nameof(nudAnzahl) };
            tbEAN = new TextBox { Width = 130, Name = nameof(tbEAN) };
            tbUPC = new TextBox { Width = 130, Name = nameof(tbUPC) };
            btnHinzufuegen = new Button { AutoSize = true, Text = GebindeResources.Button_Hinzufuegen, Name = nameof(btnHinzufuegen) };
            btnEntfernen = new Button { AutoSize = true, Text = GebindeResources.Button_Entfernen, Name = nameof(btnEntfernen) };
            var pnlGebinde = new FlowLayoutPanel { Dock = DockStyle.Fill };
            pnlGebinde.Controls.AddRange(new Control[] { cbEinheit, nudAnzahl, tbEAN, tbUPC, btnHinzufuegen, btnEntfernen });
            gbGebinde = new GroupBox { Dock = DockStyle.Bottom, Height = 60, Text = GebindeResources.Gebinde_Gruppe_Header, Name = nameof(gbGebinde) };
            gbGebinde.Controls.Add(pnlGebinde);
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.OK, "OK"));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Cancel, "Abbrechen"));
            Controls.Add(lvGebinde);
            Controls.Add(gbGebinde);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(760, 400);
            Name = nameof(Gebindeverwaltung);
            StartPosition = FormStartPosition.CenterParent;
            Text = GebindeResources.Titel;
        }
    }
}
