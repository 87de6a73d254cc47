using System.Drawing;
using System.Windows.Forms;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.WMS
{
    /// <summary>
    /// Die Picklistenvorlagen eines Lagers (in no file; written from its caller, 040's MainView, menu item
    /// <c>VorlagenVerwaltung</c>): die gespeicherten Vorlagen nach Namen; "Neu" und "Bearbeiten" öffnen die
    /// <see cref="PicklistenVorlage"/> im Vorlagenmodus, danach wird die Liste neu gelesen.
    /// </summary>
    public class PicklisteVorlagenListe : talteNor.cylatroForm.cylatroForm
    {
        private readonly int kWarenlager;
        internal readonly ListBox lbVorlagen = new ListBox { Dock = DockStyle.Fill, DisplayMember = "cName" };
        private readonly Button btnNeu = new Button { Text = "Neu", AutoSize = true };
        internal readonly Button btnBearbeiten = new Button { Text = "Bearbeiten", AutoSize = true };
        private readonly Button btnSchliessen = new Button { Text = "Schließen", AutoSize = true, DialogResult = DialogResult.Cancel };

        public PicklisteVorlagenListe(int kWarenlager)
        {
            this.kWarenlager = kWarenlager;
            Text = "Picklistenvorlagen";
            ClientSize = new Size(420, 360);
            StartPosition = FormStartPosition.CenterParent;
            CancelButton = btnSchliessen;
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            pnlButtons.Controls.AddRange(new Control[] { btnSchliessen, btnBearbeiten, btnNeu });
            Controls.Add(lbVorlagen);
            Controls.Add(pnlButtons);

            btnNeu.Click += (sender, e) => Oeffne(0);
            btnBearbeiten.Click += (sender, e) =>
            {
                // Ohne gewählte Vorlage gibt es nichts zu bearbeiten.
                if (lbVorlagen.SelectedItem is cylatroPicklistevorlage oGewaehlt)
                {
                    Oeffne(oGewaehlt.kPicklisteVorlage);
                }
            };
            lbVorlagen.DoubleClick += (sender, e) => btnBearbeiten.PerformClick();
            Laden();
        }

        private void Laden()
        {
            var lVorlagen = new cylatroPicklistevorlageList();
            lVorlagen.fillListVorlagen(kWarenlager);
            lbVorlagen.Items.Clear();
            foreach (cylatroPicklistevorlage oVorlage in lVorlagen)
            {
                lbVorlagen.Items.Add(oVorlage);
            }
        }

        /// <summary>Öffnet die Vorlage (0: eine neue) zum Bearbeiten und liest danach die Liste neu.</summary>
        private void Oeffne(int kPicklisteVorlage)
        {
            using (var oVorlage = new PicklistenVorlage(false, 1, kWarenlager, kPicklisteVorlage))
            {
                oVorlage.ShowDialog(this);
            }
            Laden();
        }
    }
}
