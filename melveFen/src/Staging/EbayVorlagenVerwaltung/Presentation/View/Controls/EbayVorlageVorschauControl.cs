using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Staging.EbayVorlagenVerwaltung.Presentation.View.Controls
{
    /// <summary>
    /// Die Vorschau einer Designvorlage: zeigt, solange sie geladen wird, einen Ladebalken, sonst den Fehler, falls einer gesetzt ist.
    /// </summary>
    public class EbayVorlageVorschauControl : UserControl
    {
        private readonly ProgressBar ladebalken;
        private readonly Label fehlerLabel;

        public EbayVorlageVorschauControl()
        {
            this.ladebalken = new ProgressBar { Dock = DockStyle.Top, Style = ProgressBarStyle.Marquee, Visible = false };
            this.fehlerLabel = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Visible = false };
            this.Controls.Add(this.fehlerLabel);
            this.Controls.Add(this.ladebalken);
        }

        /// <summary>Der Fehler, den die Vorschau statt der Vorlage zeigt; <c>null</c>, wenn keiner vorliegt.</summary>
        [Browsable(false)]
        public string Error
        {
            get => this.fehlerLabel.Visible ? this.fehlerLabel.Text : null;
            set
            {
                this.fehlerLabel.Text = value ?? string.Empty;
                this.fehlerLabel.Visible = !string.IsNullOrEmpty(value);
                if (this.fehlerLabel.Visible)
                {
                    this.ladebalken.Visible = false;
                }
            }
        }

        /// <summary>Zeigt den Ladebalken, bis die Vorschau geleert oder ein Fehler gesetzt wird.</summary>
        public void ShowLoadingSpinner()
        {
            this.Error = null;
            this.ladebalken.Visible = true;
        }

        /// <summary>Leert die Vorschau: kein Ladebalken, kein Fehler.</summary>
        public void Clear()
        {
            this.ladebalken.Visible = false;
            this.Error = null;
        }
    }
}
