/*
 * Shows the controller's currencies in a list beside a details panel that edits the selected
 * currency, with buttons that create and delete through the controller. The controller owns the
 * data and the form only binds to it. A close with OK asks the controller to save and keeps the
 * form open when saving fails.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Einstellungen;
using melveFen.Forms.Modules;
using prireTec.classes.solsaTec;
using privaNix;

namespace melveFen.Forms.Einstellungen.Waehrungen
{
    /// <summary>
    /// The currencies' list with the first commit's <see cref="WaehrungDetailsPanel" /> for the chosen one; Speichern saves
    /// through <see cref="WaehrungsVerwaltungController" /> and keeps the dialog open when it refuses.
    /// </summary>
    public class WaehrungsverwaltungForm : talteNor.cylatroForm.cylatroForm
    {
        private readonly WaehrungsVerwaltungController _controller;

        public WaehrungsverwaltungForm(WaehrungsVerwaltungController controller)
        {
            _controller = controller;
            InitializeComponent();
            footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save });
            footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
            footer.AssignToForm(this);
            lbWaehrungen.DisplayMember = nameof(cylatroWaehrung.cName);
            lbWaehrungen.DataSource = controller.Waehrungen;
            // Set on each selection change and once right after binding, so the panel starts on
            // the initially selected item.
            lbWaehrungen.SelectedIndexChanged += (sender, e) => pnlDetails.oWaehrung = lbWaehrungen.SelectedItem as cylatroWaehrung;
            pnlDetails.oWaehrung = lbWaehrungen.SelectedItem as cylatroWaehrung;
            btnAnlegen.Click += (sender, e) =>
            {
                var neu = _controller.Anlegen();
                // Anlegen may return null, and in that case the selection stays where it was.
                if (neu != null)
                {
                    lbWaehrungen.SelectedItem = neu;
                }
            };
            // All selected currencies go to the controller in one call; the list allows extended
            // multi-selection.
            btnLoeschen.Click += (sender, e) => _controller.Loeschen(lbWaehrungen.SelectedItems.Cast<cylatroWaehrung>().ToList());
            Text = nameof(WaehrungsVerwaltungController);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only an OK close saves. When Speichern returns false the close is cancelled so the
            // user can correct the data, and other results close without saving.
            if (DialogResult == DialogResult.OK && !_controller.Speichern())
            {
                e.Cancel = true;
            }

            base.OnFormClosing(e);
        }

        #region Designer

        private cylatroDialogFooter footer;
        private ListBox lbWaehrungen;
        private WaehrungDetailsPanel pnlDetails;
        private FlowLayoutPanel pnlButtons;
        private Button btnAnlegen;
        private Button btnLoeschen;

        private void InitializeComponent()
        {
            footer = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            lbWaehrungen = new ListBox { Dock = DockStyle.Left, Width = 220, SelectionMode = SelectionMode.MultiExtended, IntegralHeight = false, Name = "lbWaehrungen" };
            pnlDetails = new WaehrungDetailsPanel { Dock = DockStyle.Fill, Name = "pnlDetails" };
            btnAnlegen = new Button { AutoSize = true, Text = "Anlegen", Name = "btnAnlegen" };
            btnLoeschen = new Button { AutoSize = true, Text = "Löschen", Name = "btnLoeschen" };
            pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            pnlButtons.Controls.Add(btnAnlegen);
            pnlButtons.Controls.Add(btnLoeschen);
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(620, 360);
            MinimumSize = new Size(560, 320);
            Controls.Add(pnlDetails);
            Controls.Add(lbWaehrungen);
            Controls.Add(pnlButtons);
            Controls.Add(footer);
            Name = "WaehrungsverwaltungForm";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        #endregion
    }
}
