/*
 * Edits the return reasons' names per language in the dictionary passed in, and writes them to
 * tRMGrundSprache on save. Choosing a reason fills the grid with one row per language. Editing a
 * name cell trims the text into the dictionary, recomputes that row's note and refreshes the list
 * entry. Saving checks every name's length, then every reason and language for clashes, and stops
 * at the first problem with an error box; otherwise it writes every pair and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Retouren.Resources;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Retouren
{
    /// <summary>
    /// The names of the return reasons (tRMGrund) in each language in use (tRMGrundSprache): the reasons are listed by
    /// their name in the standard language, and the selected one's names are edited per language. A name that another
    /// reason already has in the same language, or one longer than the column, is refused; saving writes the names.
    /// </summary>
    public class RueckgabeGruende : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>The length of tRMGrundSprache.cName.</summary>
        private const int nNameLaenge = 255;

        private readonly List<cylatroRmgrund> lGruende;
        private readonly List<cylatroSpracheused> lSprachen;
        /// <summary>
        /// Keyed first by kRMGrund, then by kSprache. The caller's dictionary is held, not copied,
        /// so edits reach it even when the dialog is cancelled.
        /// </summary>
        private readonly Dictionary<int, Dictionary<int, string>> dNamen;
        private ListBox lbGruende;
        private DataGridView dgvBezeichnungen;
        private cylatroDialogFooter dialogFooter;
        /// <summary>
        /// Set while the list item is replaced, so the selection handler does not rebuild the grid
        /// in the middle of a cell change.
        /// </summary>
        private bool bListeAktualisieren;

        /// <param name="lGruende">The reasons.</param>
        /// <param name="lSprachen">The languages in use, the standard language first.</param>
        /// <param name="dNamen">Each reason's names by language (kRMGrund, kSprache).</param>
        public RueckgabeGruende(IEnumerable<cylatroRmgrund> lGruende, IEnumerable<cylatroSpracheused> lSprachen, Dictionary<int, Dictionary<int, string>> dNamen)
        {
            this.lGruende = lGruende.ToList();
            this.lSprachen = lSprachen.ToList();
            this.dNamen = dNamen;
            InitializeComponent();
            // Only Abbrechen carries a DialogResult. Speichern closes the form by setting
            // DialogResult itself, so a refused save leaves the form open.
            var abbrechen = dialogFooter.getButton(cylatroFooterType.Abbrechen);
            abbrechen.DialogResult = DialogResult.Cancel;
            CancelButton = abbrechen;
            dialogFooter.getButton(cylatroFooterType.Speichern).Click += (sender, e) => Speichern();
            // Each reason is listed under its name in the first language, the standard one. With
            // no languages, key 0 is looked up, which gives an empty text unless dNamen holds that
            // key.
            lbGruende.Format += (sender, e) => e.Value = Bezeichnung((cylatroRmgrund)e.ListItem, this.lSprachen.FirstOrDefault()?.kSprache ?? 0);
            lbGruende.SelectedIndexChanged += (sender, e) =>
            {
                if (!bListeAktualisieren)
                    BezeichnungenAnzeigen();
            };
            dgvBezeichnungen.CellValueChanged += (sender, e) =>
            {
                if (e.ColumnIndex == 1 && e.RowIndex >= 0)
                    BezeichnungUebernehmen(e.RowIndex);
            };
            lbGruende.Items.AddRange(this.lGruende.ToArray<object>());
            if (lbGruende.Items.Count > 0)
                lbGruende.SelectedIndex = 0;
        }

        private string Bezeichnung(cylatroRmgrund oGrund, int kSprache)
        {
            return dNamen.TryGetValue(oGrund.kRMGrund, out Dictionary<int, string> dSprachen) && dSprachen.TryGetValue(kSprache, out string cName) ? cName : string.Empty;
        }

        private void BezeichnungenAnzeigen()
        {
            dgvBezeichnungen.Rows.Clear();
            if (!(lbGruende.SelectedItem is cylatroRmgrund oGrund))
                return;
            foreach (cylatroSpracheused oSprache in lSprachen)
            {
                int nZeile = dgvBezeichnungen.Rows.Add(oSprache.cNameDeu, Bezeichnung(oGrund, oSprache.kSprache), Hinweis(oGrund, oSprache.kSprache));
                // BezeichnungUebernehmen reads the language key back from Tag, and skips a row
                // that does not have it yet.
                dgvBezeichnungen.Rows[nZeile].Tag = oSprache.kSprache;
            }
        }

        /// <summary>The refusal of a name that another reason has in the same language; empty if there is none.</summary>
        private string Hinweis(cylatroRmgrund oGrund, int kSprache)
        {
            string cName = Bezeichnung(oGrund, kSprache);
            // Compares case-insensitively in the current culture, so "Defekt" and "defekt" in one
            // language mark both reasons. An empty name never counts as a duplicate.
            bool bDoppelt = cName.Length > 0 && lGruende.Any(g => g.kRMGrund != oGrund.kRMGrund && string.Equals(Bezeichnung(g, kSprache), cName, StringComparison.CurrentCultureIgnoreCase));
            return bDoppelt ? RetourenResources.StringRetouren_Rueckgabegrund_BezeichnungZuLang : string.Empty;
        }

        private void BezeichnungUebernehmen(int nZeile)
        {
            if (!(lbGruende.SelectedItem is cylatroRmgrund oGrund) || nZeile < 0)
                return;
            DataGridViewRow oZeile = dgvBezeichnungen.Rows[nZeile];
            if (!(oZeile.Tag is int kSprache))
                return;
            if (!dNamen.TryGetValue(oGrund.kRMGrund, out Dictionary<int, string> dSprachen))
                dNamen[oGrund.kRMGrund] = dSprachen = new Dictionary<int, string>();
            // A cleared cell (null) is stored as an empty string, and surrounding spaces are
            // dropped.
            dSprachen[kSprache] = ((oZeile.Cells[1].Value as string) ?? string.Empty).Trim();
            oZeile.Cells[2].Value = Hinweis(oGrund, kSprache);
            bListeAktualisieren = true;
            // Putting the same object back makes the list redraw its text through Format, so a
            // changed standard-language name shows at once.
            lbGruende.Items[lbGruende.SelectedIndex] = oGrund;
            bListeAktualisieren = false;
        }

        /// <summary>Writes every reason's names; a name too long or taken by another reason is refused first.</summary>
        private void Speichern()
        {
            if (dNamen.Values.Any(d => d.Values.Any(c => c.Length > nNameLaenge)))
            {
                cylatroMessageBox.ShowError(RetourenResources.Retouren_Rueckgabegrund_TooLong_Titel, RetourenResources.Retouren_Rueckgabegrund_TooLong_Content);
                return;
            }
            // Hinweis gives an empty string when there is no clash, so null here means no reason
            // has a duplicate in any language.
            string cDoppelt = lGruende.SelectMany(g => lSprachen.Select(s => Hinweis(g, s.kSprache))).FirstOrDefault(c => c.Length > 0);
            if (cDoppelt != null)
            {
                cylatroMessageBox.ShowError(RetourenResources.Retouren_Rueckgabegrund_Eingabefehler, cDoppelt);
                return;
            }
            foreach (cylatroRmgrund oGrund in lGruende)
            {
                foreach (cylatroSpracheused oSprache in lSprachen)
                {
                    // Updates the row for the pair and inserts it if none existed, so every reason
                    // gets a row for every language in use, even with an empty name.
                    DB.executeCommandSQL("UPDATE tRMGrundSprache SET cName = @cName WHERE kRMGrund = @kRMGrund AND kSprache = @kSprache; "
                        + "IF @@ROWCOUNT = 0 INSERT INTO tRMGrundSprache (kRMGrund, kSprache, cName) VALUES (@kRMGrund, @kSprache, @cName)",
                        new pelriTix("@cName", Bezeichnung(oGrund, oSprache.kSprache)), new pelriTix("@kRMGrund", oGrund.kRMGrund), new pelriTix("@kSprache", oSprache.kSprache));
                }
            }
            // Setting DialogResult closes a form shown as a dialog and reports OK to its caller.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            lbGruende = new ListBox { Dock = DockStyle.Left, Width = 220, FormattingEnabled = true, IntegralHeight = false, Name = nameof(lbGruende) };
            dgvBezeichnungen = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                RowHeadersVisible = false,
                Name = nameof(dgvBezeichnungen)
            };
            dgvBezeichnungen.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = RetourenResources.RueckgabegrundBezeichnungViewModel_Name_Sprache, ReadOnly = true });
            dgvBezeichnungen.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = RetourenResources.RueckgabegrundBezeichnungViewModel_Bezeichnung_Bezeichnung });
            dgvBezeichnungen.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = RetourenResources.RueckgabegrundBezeichnungViewModel_Bezeichnung_Hinweis, ReadOnly = true });
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Speichern, RetourenResources.RueckgabeGruende_InitializeLocalizations_Speichern));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Abbrechen, RetourenResources.RueckgabeGruende_InitializeLocalizations_Abbrechen));
            Controls.Add(dgvBezeichnungen);
            Controls.Add(lbGruende);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(760, 440);
            Name = nameof(RueckgabeGruende);
            StartPosition = FormStartPosition.CenterParent;
            Text = RetourenResources.RetourePosition_Grund_Rückgabegrund;
        }
    }
}
