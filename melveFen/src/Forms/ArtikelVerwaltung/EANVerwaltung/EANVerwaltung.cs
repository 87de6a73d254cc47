/*
 * Form over the tEAN pool. Laden queries the pool with the current filters and stores each DataRow
 * in its list item's Tag; Schluessel and Vergeben read the key and handed-out flag back from
 * there. Adding, changing and importing all run Pruefe first, which checks the pool, article
 * barcodes and packaging-unit EANs in one query, and then insert or update. Every change ends with
 * Laden so the list matches the table. Selecting a single row copies its EAN into tbEAN, the value
 * Aendern then saves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using prireTec;
using EANTexte = melveFen.Forms.ArtikelVerwaltung.Resources.EANVerwaltung;

namespace melveFen.Forms.ArtikelVerwaltung.EANVerwaltung
{
    /// <summary>
    /// The pool of EANs (tEAN) that new articles take their EAN from (cylatroEanList.getNextEAN): the free EANs, and on
    /// request those handed out, with the article that carries each and the date it came into the pool, searched by
    /// EAN or article number. An EAN is added, changed or deleted by hand (one handed out is not deleted), or many are
    /// imported from the first column of a CSV file; an EAN that the pool, an article or an article's packaging unit
    /// already holds is refused.
    /// </summary>
    public class EANVerwaltung : talteNor.cylatroForm.cylatroForm
    {
        private cylatroDialogHeader dialogHeader;
        private TextBox tbSuche;
        private ComboBox cbSuchfeld;
        /// <summary>
        /// When unchecked, only free EANs (nVergeben = 0) are listed.
        /// </summary>
        private CheckBox cbVergebeneAnzeigen;
        private ListView lvEAN;
        private TextBox tbEAN;
        private Button btnHinzufuegen;
        private Button btnAendern;
        private Button btnLoeschen;
        private TextBox tbTrennzeichen;
        private NumericUpDown nudAbZeile;
        private Button btnImport;
        private Label lblStatus;
        private cylatroDialogFooter dialogFooter;

        public EANVerwaltung()
        {
            InitializeComponent();
            // The Close button returns Cancel and also serves as CancelButton, so Escape closes
            // the form.
            var schliessen = dialogFooter.getButton(cylatroFooterType.Close);
            schliessen.DialogResult = DialogResult.Cancel;
            CancelButton = schliessen;
            // The search field and the check box reload at once, while the search text reloads
            // only on Enter.
            cbSuchfeld.SelectedIndexChanged += (sender, e) => Laden();
            cbVergebeneAnzeigen.CheckedChanged += (sender, e) => Laden();
            tbSuche.KeyDown += (sender, e) =>
            {
                if (e.KeyCode != Keys.Enter)
                    return;
                // Stops Enter from being passed on to the text box as a key press.
                e.SuppressKeyPress = true;
                Laden();
            };
            lvEAN.SelectedIndexChanged += (sender, e) =>
            {
                // With several rows selected, tbEAN keeps its text.
                if (lvEAN.SelectedItems.Count == 1)
                    tbEAN.Text = lvEAN.SelectedItems[0].Text;
            };
            btnHinzufuegen.Click += (sender, e) => Hinzufuegen();
            btnAendern.Click += (sender, e) => Aendern();
            btnLoeschen.Click += (sender, e) => Loeschen();
            btnImport.Click += (sender, e) => Importieren();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Laden();
        }

        /// <summary>Reads the pool's EANs that the search and the check box let through, in the order they came in.</summary>
        private void Laden()
        {
            // OUTER APPLY picks the article with the lowest kArtikel whose barcode is the EAN, so
            // each EAN appears once, with '' when no article has it. The search text is wrapped in
            // %, so it matches anywhere, and an empty search matches every row.
            DataTable oEANs = DB.getDataRows(
                "SELECT tEAN.kEAN, tEAN.cEAN, tEAN.nVergeben, tEAN.dImportiert, ISNULL(Artikel.cArtNr, '') AS cArtNr FROM dbo.tEAN " +
                "OUTER APPLY (SELECT TOP 1 tArtikel.cArtNr FROM dbo.tArtikel WHERE tArtikel.cBarcode = tEAN.cEAN ORDER BY tArtikel.kArtikel) AS Artikel " +
                "WHERE (@nVergebene = 1 OR tEAN.nVergeben = 0) " +
                "AND ((@nSuchfeld = 0 AND tEAN.cEAN LIKE @cSuche) OR (@nSuchfeld = 1 AND ISNULL(Artikel.cArtNr, '') LIKE @cSuche)) " +
                "ORDER BY tEAN.kEAN",
                new pelriTix("@nVergebene", cbVergebeneAnzeigen.Checked ? 1 : 0),
                new pelriTix("@nSuchfeld", cbSuchfeld.SelectedIndex),
                new pelriTix("@cSuche", "%" + tbSuche.Text.Trim() + "%"));
            // BeginUpdate and EndUpdate hold back redrawing while the list is rebuilt.
            lvEAN.BeginUpdate();
            lvEAN.Items.Clear();
            foreach (DataRow oEAN in oEANs.Rows)
            {
                lvEAN.Items.Add(new ListViewItem(new[]
                {
                    oEAN["cEAN"] as string, oEAN["cArtNr"] as string,
                    oEAN["dImportiert"] is DateTime dImportiert ? dImportiert.ToString("g", CultureInfo.CurrentCulture) : string.Empty
                })
                {
                    // The whole row is kept so that Schluessel and Vergeben can read kEAN and
                    // nVergeben without another query.
                    Tag = oEAN
                });
            }
            lvEAN.EndUpdate();
        }

        /// <summary>Adds the EAN typed in to the pool, unless something already holds it.</summary>
        private void Hinzufuegen()
        {
            string cEAN = tbEAN.Text.Trim();
            // 0 is the key passed for a new EAN; Pruefe leaves out of its pool check only the row
            // with that key.
            string cFehler = Pruefe(cEAN, 0);
            if (cFehler != null)
            {
                cylatroMessageBox.Show(cFehler, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Einfuegen(cEAN);
            tbEAN.Text = string.Empty;
            Laden();
        }

        /// <summary>Replaces the chosen free EAN by the one typed in, unless something already holds that.</summary>
        private void Aendern()
        {
            if (lvEAN.SelectedItems.Count != 1)
                return;
            ListViewItem oZeile = lvEAN.SelectedItems[0];
            // A handed-out EAN is refused here with the same message as for deleting.
            if (Vergeben(oZeile))
            {
                cylatroMessageBox.Show(EANTexte.ZuLoeschendeEANIstZugeordnet_Fehlermeldung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string cEAN = tbEAN.Text.Trim();
            // Passing the row's own key keeps the pool check from matching the row being changed.
            string cFehler = Pruefe(cEAN, Schluessel(oZeile));
            if (cFehler != null)
            {
                cylatroMessageBox.Show(cFehler, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only cEAN changes; the handed-out flag and import date stay as they were.
            DB.executeCommandSQL("UPDATE dbo.tEAN SET cEAN = @cEAN WHERE kEAN = @kEAN", new pelriTix("@cEAN", cEAN), new pelriTix("@kEAN", Schluessel(oZeile)));
            Laden();
        }

        /// <summary>Deletes the chosen EANs after asking; none is deleted while one of them is handed out.</summary>
        private void Loeschen()
        {
            List<ListViewItem> lZeilen = lvEAN.SelectedItems.Cast<ListViewItem>().ToList();
            if (lZeilen.Count == 0)
                return;
            // If any selected EAN is handed out, nothing is deleted at all.
            if (lZeilen.Any(Vergeben))
            {
                cylatroMessageBox.Show(EANTexte.ZuLoeschendeEANIstZugeordnet_Fehlermeldung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (cylatroMessageBox.Show(EANTexte.Abfrage_EANwirklichLoeschen, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            foreach (ListViewItem oZeile in lZeilen)
                DB.executeCommandSQL("DELETE FROM dbo.tEAN WHERE kEAN = @kEAN AND nVergeben = 0", new pelriTix("@kEAN", Schluessel(oZeile)));
            Laden();
        }

        /// <summary>Imports the first column of a chosen CSV file from the row given on; the EANs refused are shown with their reason.</summary>
        private void Importieren()
        {
            // A separator is required before the file dialog opens.
            if (tbTrennzeichen.Text.Length == 0)
            {
                cylatroMessageBox.Show(EANTexte.Fehlermeldung_KeineTrennzeichenFestgelegt, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string cDatei;
            using (var dlgDatei = new OpenFileDialog())
            {
                // The filter text takes the form "description|pattern"; a text without a pattern gets the CSV pattern.
                string cFilter = EANTexte.CSVDateiAuswaehlen_DateiFilter;
                dlgDatei.Filter = cFilter.Contains("|") ? cFilter : cFilter + "|*.csv;*.txt";
                if (dlgDatei.ShowDialog(this) != DialogResult.OK)
                    return;
                cDatei = dlgDatei.FileName;
            }
            string[] aZeilen;
            try
            {
                // The whole file is read into memory. Only I/O and access errors are caught and
                // shown; other exceptions propagate.
                aZeilen = File.ReadAllLines(cDatei);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                cylatroMessageBox.Show(EANTexte.Fehlermeldung_DateiKannNichtGeoeffnetWerden + Environment.NewLine + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            lblStatus.Text = EANTexte.StatusText_EANwerdenImportiert;
            // Repaints now so the status text shows while the import loop holds the UI thread.
            Refresh();
            var lFehler = new List<string>();
            int nImportiert = 0;
            // nudAbZeile counts from 1, and its minimum is 1: 1 skips nothing, and 2 skips a
            // header line.
            foreach (string cZeile in aZeilen.Skip((int)nudAbZeile.Value - 1))
            {
                // Takes the text before the first separator, then trims spaces, quotes and spaces
                // again. For example, ' "123" ;x' with ";" gives 123.
                string cEAN = cZeile.Split(new[] { tbTrennzeichen.Text }, StringSplitOptions.None)[0].Trim().Trim('"').Trim();
                if (cEAN.Length == 0)
                    continue;
                // Each EAN is checked against the database after the earlier ones were inserted,
                // so a value repeated in the file is refused the second time as already in the
                // pool.
                string cFehler = Pruefe(cEAN, 0);
                if (cFehler != null)
                {
                    lFehler.Add(cEAN + ": " + cFehler);
                    continue;
                }
                Einfuegen(cEAN);
                nImportiert++;
            }
            // The count shows even when some lines were refused; the result dialog opens only if
            // there are refusals.
            lblStatus.Text = nImportiert + " " + EANTexte.Statusmeldung_EANerfolgreichImportiert;
            Laden();
            if (lFehler.Count > 0)
                ZeigeErgebnis(nImportiert, lFehler);
        }

        /// <summary>Why the EAN cannot go into the pool (the pool apart from <paramref name="kEAN"/>, an article or a packaging unit holds it), or null.</summary>
        private static string Pruefe(string cEAN, int kEAN)
        {
            if (cEAN.Length == 0)
                return EANTexte.KeineEANangegeben_Fehlermeldung;
            // The three sources are tagged 0 for the pool, 1 for an article and 2 for a packaging
            // unit. With ORDER BY nArt, only the first match is reported, in that order of
            // precedence.
            DataTable oVergeben = DB.getDataRows(
                "SELECT 0 AS nArt, '' AS cArtNr FROM dbo.tEAN WHERE tEAN.cEAN = @cEAN AND tEAN.kEAN <> @kEAN " +
                "UNION ALL SELECT 1, tArtikel.cArtNr FROM dbo.tArtikel WHERE tArtikel.cBarcode = @cEAN " +
                "UNION ALL SELECT 2, tArtikel.cArtNr FROM dbo.tGebinde JOIN dbo.tArtikel ON tArtikel.kArtikel = tGebinde.kArtikel WHERE tGebinde.cEAN = @cEAN " +
                "ORDER BY nArt",
                new pelriTix("@cEAN", cEAN), new pelriTix("@kEAN", kEAN));
            if (oVergeben.Rows.Count == 0)
                return null;
            DataRow oZeile = oVergeben.Rows[0];
            switch (Convert.ToInt32(oZeile["nArt"], CultureInfo.InvariantCulture))
            {
                case 0:
                    return EANTexte.EANBereitsInFreienEANsVergeben_Fehlermeldung;
                case 1:
                    return EANTexte.EANBereitsFuerArtikelVergeben_Fehlermeldung + " " + oZeile["cArtNr"];
                // Reached for nArt 2, a packaging unit's EAN.
                default:
                    return EANTexte.EANBereitsFuerGebindeDesArtikelVergeben_Fehlermeldung + " " + oZeile["cArtNr"];
            }
        }

        /// <summary>
        /// Reads the key from the row stored at load time, not from the table.
        /// </summary>
        private static int Schluessel(ListViewItem oZeile)
        {
            return Convert.ToInt32(((DataRow)oZeile.Tag)["kEAN"], CultureInfo.InvariantCulture);
        }

        private static bool Vergeben(ListViewItem oZeile)
        {
            // Reads the flag as loaded; any non-zero value counts as handed out.
            return Convert.ToBoolean(((DataRow)oZeile.Tag)["nVergeben"], CultureInfo.InvariantCulture);
        }

        private static void Einfuegen(string cEAN)
        {
            // New EANs start free, with the database server's current time as their import date.
            DB.executeCommandSQL("INSERT INTO dbo.tEAN (cEAN, nVergeben, dImportiert) VALUES (@cEAN, 0, GETDATE())", new pelriTix("@cEAN", cEAN));
        }

        /// <summary>Shows how many EANs were imported and which were not, with their reason.</summary>
        private void ZeigeErgebnis(int nImportiert, List<string> lFehler)
        {
            using (var dlgErgebnis = new Form { Name = "EANErgebnisDialog", Text = EANTexte.EANErgebnisDialog_Dialog_Titel, ClientSize = new System.Drawing.Size(520, 400), StartPosition = FormStartPosition.CenterParent })
            {
                var lbFehler = new ListBox { Dock = DockStyle.Fill, Name = "lbFehler" };
                lbFehler.Items.AddRange(lFehler.Cast<object>().ToArray());
                var footer = new cylatroDialogFooter { Dock = DockStyle.Bottom };
                footer.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Close, null));
                // Close returns OK and serves as AcceptButton, so Enter also closes the dialog.
                var ok = footer.getButton(cylatroFooterType.Close);
                ok.DialogResult = DialogResult.OK;
                dlgErgebnis.AcceptButton = ok;
                dlgErgebnis.Controls.Add(lbFehler);
                // Top-docked controls added later sit higher, so the dialog reads, from the top:
                // header, imported count, failure text, then the list of refused EANs.
                dlgErgebnis.Controls.Add(new Label { Dock = DockStyle.Top, Height = 40, Text = EANTexte.Fehlermeldung_EinigeEANkonntenNichtImportiertWerden + Environment.NewLine + EANTexte.EANErgebnisDialog_LabelFehler });
                dlgErgebnis.Controls.Add(new Label { Dock = DockStyle.Top, Height = 24, Text = EANTexte.EANErgebnisDialog_LabelErfolg + " " + nImportiert });
                dlgErgebnis.Controls.Add(new cylatroDialogHeader { Dock = DockStyle.Top, Text = EANTexte.EANErgebnisDialog_Header_Title, Description = EANTexte.EANErgebnisDialog_Header_Beschreibung });
                dlgErgebnis.Controls.Add(footer);
                dlgErgebnis.ShowDialog(this);
            }
        }

        /// <summary>
        /// The list is added first so it fills the space left by the right panel, search bar,
        /// header and footer. In pnlRechts the editing group ends up on top, then the import group,
        /// then the status label.
        /// </summary>
        private void InitializeComponent()
        {
            dialogHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Name = nameof(dialogHeader),
                Text = EANTexte.DialogHeader_Titel,
                Description = EANTexte.DialogHeader_Beschreibung
            };
            tbSuche = new TextBox { Width = 200, Name = nameof(tbSuche) };
            cbSuchfeld = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150, Name = nameof(cbSuchfeld) };
            cbSuchfeld.Items.AddRange(new object[] { EANTexte.EANVerwaltung_EANSuche, EANTexte.EANVerwaltung_Artikelnummer });
            cbSuchfeld.SelectedIndex = 0;
            cbVergebeneAnzeigen = new CheckBox { AutoSize = true, Text = EANTexte.Checkbox_VergebeneEANsAnzeigen, Name = nameof(cbVergebeneAnzeigen) };
            var pnlSuche = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            pnlSuche.Controls.AddRange(new Control[] { new Label { AutoSize = true, Text = EANTexte.SuchboxOben_Label }, tbSuche, cbSuchfeld, cbVergebeneAnzeigen });
            lvEAN = new ListView
            {
                Dock = DockStyle.Fill,
                FullRowSelect = true,
                HideSelection = false,
                View = View.Details,
                Name = nameof(lvEAN)
            };
            lvEAN.Columns.Add(EANTexte.Tabelle_Spaltenkopf_EAN, 150);
            lvEAN.Columns.Add(EANTexte.Tabelle_Spaltenkopf_Artikel, 150);
            lvEAN.Columns.Add(EANTexte.Tabelle_Spaltenkopf_Importdatum, 130);

            tbEAN = new TextBox { Width = 160, Name = nameof(tbEAN) };
            btnHinzufuegen = new Button { AutoSize = true, Text = EANTexte.GruppeBearbeiten_ButtonHinzufuegen, Name = nameof(btnHinzufuegen) };
            btnAendern = new Button { AutoSize = true, Text = EANTexte.GruppeBearbeiten_ButtonAendern, Name = nameof(btnAendern) };
            btnLoeschen = new Button { AutoSize = true, Text = EANTexte.GruppeBearbeiten_ButtonLoeschen, Name = nameof(btnLoeschen) };
            var pnlBearbeiten = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            pnlBearbeiten.Controls.AddRange(new Control[] { new Label { AutoSize = true, Text = EANTexte.GruppeBearbeiten_EAN }, tbEAN, btnHinzufuegen, btnAendern, btnLoeschen });
            var gbBearbeiten = new GroupBox { Dock = DockStyle.Top, Height = 190, Text = EANTexte.GruppeBearbeiten_Header };
            gbBearbeiten.Controls.Add(pnlBearbeiten);

            tbTrennzeichen = new TextBox { Width = 40, Text = ";", Name = nameof(tbTrennzeichen) };
            nudAbZeile = new NumericUpDown { Minimum = 1, Maximum = 1000000, Value = 1, Width = 80, Name = nameof(nudAbZeile) };
            btnImport = new Button { AutoSize = true, Text = EANTexte.GruppeCSVImport_ButtonImport, Name = nameof(btnImport) };
            var pnlImport = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            pnlImport.Controls.AddRange(new Control[]
            {
                new Label { AutoSize = true, Text = EANTexte.GruppeCSVImport_LabelTrennzeichen }, tbTrennzeichen,
                new Label { AutoSize = true, Text = EANTexte.GruppeCSVImport_LabelAbZeile }, nudAbZeile, btnImport
            });
            var gbImport = new GroupBox { Dock = DockStyle.Top, Height = 170, Text = EANTexte.GruppeCSVImport_Header };
            gbImport.Controls.Add(pnlImport);
            lblStatus = new Label { Dock = DockStyle.Top, Height = 40, Name = nameof(lblStatus) };
            var pnlRechts = new Panel { Dock = DockStyle.Right, Width = 220 };
            pnlRechts.Controls.Add(lblStatus);
            pnlRechts.Controls.Add(gbImport);
            pnlRechts.Controls.Add(gbBearbeiten);

            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Close, null));
            Controls.Add(lvEAN);
            Controls.Add(pnlRechts);
            Controls.Add(pnlSuche);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(760, 560);
            Name = nameof(EANVerwaltung);
            StartPosition = FormStartPosition.CenterParent;
            Text = EANTexte.Dialog_Titel;
        }
    }
}
