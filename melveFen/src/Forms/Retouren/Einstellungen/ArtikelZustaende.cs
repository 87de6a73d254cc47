/*
 * Edits item conditions in a dialog. The constructor records each condition's loaded name. Renames
 * and removals change only the in-memory list, and a removal must first pass the replacement
 * check. Saving deletes the removed conditions and writes only names that differ from the recorded
 * ones, then moves the record forward so a later save skips them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Artikelzustaende;
using melveFen.Forms.Retouren.Resources;
using melveFen.Forms.Retouren.ViewModel.Einstellungen;
using privaNix;
using prireTec;

namespace melveFen.Forms.Retouren.Einstellungen
{
    /// <summary>
    /// The item conditions' settings (tZustand): a condition is renamed in the standard language or removed; a condition
    /// that return positions still use is first replaced through <see cref="ChangeZustandHandler"/>. The changes are
    /// written on saving; a failed save says so and keeps the dialog open.
    /// </summary>
    public class ArtikelZustaende : talteNor.cylatroForm.cylatroForm
    {
        private readonly ArtikelZustandBearbeitenViewModelList lZustaende;
        private readonly Dictionary<ArtikelZustandBearbeitenViewModel, string> dctGeladeneNamen;
        private readonly List<ArtikelZustandBearbeitenViewModel> lEntfernte = new List<ArtikelZustandBearbeitenViewModel>();
        private cylatroDialogHeader dialogHeader;
        private ListBox lbZustaende;
        private TextBox tbBezeichnung;
        private Label lblLeer;
        private cylatroDialogFooter dialogFooter;

        public ArtikelZustaende(ArtikelZustandBearbeitenViewModelList lZustaende)
        {
            this.lZustaende = lZustaende;
            // Baseline of the loaded names that Speichern compares against, so a name changed and
            // changed back ("Neu" to "Neuwertig" to "Neu") is not written.
            dctGeladeneNamen = lZustaende.ToDictionary(z => z, z => z.StandardBezeichnung);
            InitializeComponent();
            var abbrechen = dialogFooter.getButton(cylatroFooterType.Abbrechen);
            abbrechen.DialogResult = DialogResult.Cancel;
            CancelButton = abbrechen;
            dialogFooter.getButton(cylatroFooterType.Speichern).Click += (sender, e) => Speichern();
            lbZustaende.SelectedIndexChanged += (sender, e) =>
            {
                tbBezeichnung.Enabled = lbZustaende.SelectedItem != null;
                tbBezeichnung.Text = (lbZustaende.SelectedItem as ArtikelZustandBearbeitenViewModel)?.StandardBezeichnung ?? string.Empty;
            };
            tbBezeichnung.TextChanged += (sender, e) =>
            {
                // Writes only a real change, so the Text set by the selection handler does not
                // count as an edit.
                if (lbZustaende.SelectedItem is ArtikelZustandBearbeitenViewModel oZustand && oZustand.StandardBezeichnung != tbBezeichnung.Text)
                {
                    oZustand.StandardBezeichnung = tbBezeichnung.Text;
                    // Putting the same item back makes the list box redraw its entry with the new
                    // name.
                    lbZustaende.Items[lbZustaende.SelectedIndex] = oZustand;
                }
            };
            Anzeigen();
        }

        private void Anzeigen()
        {
            lbZustaende.BeginUpdate();
            lbZustaende.Items.Clear();
            lbZustaende.Items.AddRange(lZustaende.ToArray<object>());
            lbZustaende.EndUpdate();
            // After the rebuild nothing is selected, so the name box stays off until a condition
            // is picked.
            tbBezeichnung.Enabled = false;
            lblLeer.Visible = lZustaende.Count == 0;
        }

        /// <summary>Removes the selected condition once no return position uses it any more (else once it is replaced).</summary>
        private void Entfernen()
        {
            if (!(lbZustaende.SelectedItem is ArtikelZustandBearbeitenViewModel oZustand))
                return;
            // The condition leaves the list only when the check returns true, and its rows are
            // deleted later, by Speichern.
            if (!new ChangeZustandHandler(lZustaende, oZustand).CheckChangeZustaende())
                return;
            lZustaende.Remove(oZustand);
            lEntfernte.Add(oZustand);
            Anzeigen();
        }

        /// <summary>Deletes the removed conditions and writes the changed names in the standard language.</summary>
        private void Speichern()
        {
            try
            {
                foreach (ArtikelZustandBearbeitenViewModel oZustand in lEntfernte)
                {
                    // The language rows go before the condition row they belong to.
                    DB.executeCommandSQL("DELETE FROM tZustandSprache WHERE kZustand = @kZustand; DELETE FROM tZustand WHERE kZustand = @kZustand",
                        new pelriTix("@kZustand", oZustand.Id.kZustand));
                }
                // Cleared only after every delete ran; if one throws, the list stays and the next
                // save repeats the deletes, where rows already gone match nothing.
                lEntfernte.Clear();
                // Items are only ever removed from the list, never added, so each one has a loaded
                // name in the dictionary.
                foreach (ArtikelZustandBearbeitenViewModel oZustand in lZustaende.Where(z => z.StandardBezeichnung != dctGeladeneNamen[z]))
                {
                    // Updates the name in the standard language; when no such row exists,
                    // @@ROWCOUNT is 0 and one row per standard language is inserted.
                    DB.executeCommandSQL("UPDATE tZustandSprache SET cName = @cName WHERE kZustand = @kZustand AND kSprache IN (SELECT kSprache FROM tSpracheUsed WHERE nStandard = 1); " +
                        "IF @@ROWCOUNT = 0 INSERT INTO tZustandSprache (kZustand, kSprache, cName) SELECT @kZustand, kSprache, @cName FROM tSpracheUsed WHERE nStandard = 1",
                        new pelriTix("@cName", oZustand.StandardBezeichnung), new pelriTix("@kZustand", oZustand.Id.kZustand));
                    // Moves the baseline forward, so a save that is retried after a failure does
                    // not write this name again.
                    dctGeladeneNamen[oZustand] = oZustand.StandardBezeichnung;
                }
            }
            catch (Exception ex)
            {
                cylatroMessageBox.Show(ArtikelzustaendeResources.Fehlermeldung_BeimSpeichern_Caption + Environment.NewLine + ex.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // DialogResult stays unset, so the dialog remains open with the edits.
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// WinForms docks the last-added control first, so footer and header take the edges and the
        /// list, added first, fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            dialogHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Name = nameof(dialogHeader),
                Text = ArtikelzustaendeResources.Dialog_Header_Titel,
                Description = ArtikelzustaendeResources.Dialog_Header_Beschreibung,
                HelpText = ArtikelzustaendeResources.Dialog_Header_Doku_Title,
                HelpUrl = ArtikelzustaendeResources.Dialog_Header_Doku_Link
            };
            var btnEntfernen = new Button { AutoSize = true, Name = "btnEntfernen", Text = ArtikelzustaendeResources.Button_Entfernen };
            btnEntfernen.Click += (sender, e) => Entfernen();
            var pnlAktionen = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            pnlAktionen.Controls.Add(btnEntfernen);
            lbZustaende = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, Name = nameof(lbZustaende) };
            lblLeer = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 24, Name = nameof(lblLeer), Text = ArtikelzustaendeResources.Tabelle_Wasserzeichen_WennLeer };
            tbBezeichnung = new TextBox { Dock = DockStyle.Bottom, MaxLength = 255, Name = nameof(tbBezeichnung) };
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Speichern, ArtikelzustaendeResources.ArtikelZustaende_InitializeLocalizations_Speichern));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Abbrechen, ArtikelzustaendeResources.ArtikelZustaende_InitializeLocalizations_Abbrechen));
            Controls.Add(lbZustaende);
            Controls.Add(lblLeer);
            Controls.Add(tbBezeichnung);
            Controls.Add(pnlAktionen);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(520, 460);
            Name = nameof(ArtikelZustaende);
            StartPosition = FormStartPosition.CenterParent;
            Text = ArtikelzustaendeResources.Dialog_Titel;
        }
    }
}
