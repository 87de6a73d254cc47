/*
 * Edits the hold reasons in a dialog. The constructor copies the given reasons into a working
 * list, and the list box and name box change those objects in place. A removed reason that is
 * already stored is queued in lGeloeschte. Saving runs the queued deletes first, then saves each
 * reason whose HasChanged is set, and then closes with OK. An exception shows a message and
 * returns without setting DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.Resources;
using privaNix;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Versand.Rueckhaltegrund
{
    /// <summary>
    /// The hold reasons (tRueckhaltegrund), for which an order is held back and not packed: a reason is added, renamed
    /// or deleted in the list, and all changes are written on saving; a failed save says so and keeps the dialog open.
    /// </summary>
    public class RueckhaltegrundBearbeiten : talteNor.cylatroForm.cylatroForm
    {
        private readonly List<cylatroRueckhaltegrund> lGruende;
        private readonly List<cylatroRueckhaltegrund> lGeloeschte = new List<cylatroRueckhaltegrund>();
        private cylatroDialogHeader dialogHeader;
        private ListBox lbGruende;
        private TextBox tbName;
        private Label lblLeer;
        private cylatroDialogFooter dialogFooter;

        public RueckhaltegrundBearbeiten(IEnumerable<cylatroRueckhaltegrund> lGruende)
        {
            // Only the sequence is copied, not the reasons: the objects belong to the caller, so a
            // rename changes them even if the dialog is later cancelled.
            this.lGruende = lGruende.ToList();
            InitializeComponent();
            var abbrechen = dialogFooter.getButton(cylatroFooterType.Abbrechen);
            abbrechen.DialogResult = DialogResult.Cancel;
            CancelButton = abbrechen;
            dialogFooter.getButton(cylatroFooterType.Speichern).Click += (sender, e) => Speichern();
            lbGruende.SelectedIndexChanged += (sender, e) =>
            {
                tbName.Enabled = lbGruende.SelectedItem != null;
                // Assigning Text raises TextChanged, but the text then equals cName, so the
                // handler below writes nothing back.
                tbName.Text = (lbGruende.SelectedItem as cylatroRueckhaltegrund)?.cName ?? string.Empty;
            };
            tbName.TextChanged += (sender, e) =>
            {
                if (lbGruende.SelectedItem is cylatroRueckhaltegrund oGrund && oGrund.cName != tbName.Text)
                {
                    oGrund.cName = tbName.Text;
                    // Putting the same object back into its slot makes the list box redraw that
                    // entry with the new name.
                    lbGruende.Items[lbGruende.SelectedIndex] = oGrund;
                }
            };
            Anzeigen(null);
        }

        private void Anzeigen(cylatroRueckhaltegrund oAuswahl)
        {
            lbGruende.BeginUpdate();
            lbGruende.Items.Clear();
            lbGruende.Items.AddRange(lGruende.ToArray<object>());
            lbGruende.EndUpdate();
            lbGruende.SelectedItem = oAuswahl;
            // Set directly because the selection handler does not run when the selection stays
            // empty.
            tbName.Enabled = oAuswahl != null;
            lblLeer.Visible = lGruende.Count == 0;
        }

        private void Anlegen()
        {
            var oGrund = new cylatroRueckhaltegrund { cName = string.Empty };
            lGruende.Add(oGrund);
            Anzeigen(oGrund);
            tbName.Focus();
        }

        private void Loeschen()
        {
            if (!(lbGruende.SelectedItem is cylatroRueckhaltegrund oGrund))
                return;
            lGruende.Remove(oGrund);
            // Only a reason with a database key (above 0) needs a delete; one added in this
            // session is simply dropped from the list.
            if (oGrund.kRueckhalteGrund > 0)
                lGeloeschte.Add(oGrund);
            Anzeigen(null);
        }

        /// <summary>Deletes the removed reasons and writes the new and changed ones; on an error the dialog stays open.</summary>
        private void Speichern()
        {
            try
            {
                foreach (cylatroRueckhaltegrund oGrund in lGeloeschte)
                    oGrund.Delete();
                // Cleared only after every queued delete has run without throwing.
                lGeloeschte.Clear();
                foreach (cylatroRueckhaltegrund oGrund in lGruende.Where(g => g.HasChanged))
                {
                    oGrund.Save();
                    oGrund.FilledFromDB = true;
                    // Marked as stored and clean, so if a later reason fails, trying again does
                    // not write this one a second time.
                    oGrund.MarkClean();
                }
            }
            catch (Exception ex)
            {
                cylatroMessageBox.Show(VersandklassenResources.RueckhaltegrundBearbeiten_MessageBox_Rueckhaltegruende_Nicht_Gespeichert + Environment.NewLine + ex.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Docked controls are laid out from the last added to the first. The footer and header
        /// take the edges first, then the action panel, name box and empty label, and the list box,
        /// added first, fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            dialogHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Name = nameof(dialogHeader),
                Text = VersandklassenResources.RueckhaltegrundBearbeiten_Header_Text,
                Description = VersandklassenResources.RueckhaltegrundBearbeiten_Header_HeaderDescription,
                HelpText = VersandklassenResources.RueckhaltegrundBearbeiten_Header_HelpText,
                HelpUrl = VersandklassenResources.RueckhaltegrundBearbeiten_Header_Guide_URL
            };
            var btnAnlegen = new Button { AutoSize = true, Name = "btnAnlegen", Text = VersandklassenResources.RueckhaltegrundBearbeiten_Button_Anlegen };
            btnAnlegen.Click += (sender, e) => Anlegen();
            var btnLoeschen = new Button { AutoSize = true, Name = "btnLoeschen", Text = VersandklassenResources.RueckhaltegrundBearbeiten_Button_Loeschen };
            btnLoeschen.Click += (sender, e) => Loeschen();
            var pnlAktionen = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            pnlAktionen.Controls.AddRange(new Control[] { btnAnlegen, btnLoeschen });
            lbGruende = new ListBox { Dock = DockStyle.Fill, DisplayMember = nameof(cylatroRueckhaltegrund.cName), IntegralHeight = false, Name = nameof(lbGruende) };
            lblLeer = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 24, Name = nameof(lblLeer), Text = VersandklassenResources.RueckhaltegrundBearbeiten_ListView_Empty_Keine_Eintraege };
            tbName = new TextBox { Dock = DockStyle.Bottom, MaxLength = 255, Name = nameof(tbName) };
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Speichern, VersandklassenResources.RueckhaltegrundBearbeiten_Button_Footer_Speichern));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Abbrechen, VersandklassenResources.RueckhaltegrundBearbeiten_Button_Footer_Abbrechen));
            Controls.Add(lbGruende);
            Controls.Add(lblLeer);
            Controls.Add(tbName);
            Controls.Add(pnlAktionen);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(520, 460);
            Name = nameof(RueckhaltegrundBearbeiten);
            StartPosition = FormStartPosition.CenterParent;
            Text = VersandklassenResources.RueckhaltegrundBearbeiten_Header_Text;
        }
    }
}
