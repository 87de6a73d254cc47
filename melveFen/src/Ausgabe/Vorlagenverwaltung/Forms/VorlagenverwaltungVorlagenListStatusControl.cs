/*
 * Shows one validation result as a coloured message in a single label. Setting DataSource passes
 * the result to SetDataSource, copies its Message into the label and picks the text colour from
 * its Status. The constructor has to run InitializeComponent before DataSource is set, because the
 * setter writes to the label that InitializeComponent creates.
 */
namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using melveFen.Forms.Binder;
using privaNix;
using privaNix.Dialog;

[ToolboxItem(false)]
internal sealed class VorlagenverwaltungVorlagenListStatusControl :
    cylatroUserControl,
    IUserControl<VorlagenverwaltungVorlagenListStatusControl, VorlagenverwaltungVorlageValidationResult>
{
    private IContainer? components = null;

    private Label label;

    public VorlagenverwaltungVorlagenListStatusControl()
    {
        this.InitializeComponent();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public VorlagenverwaltungVorlageValidationResult? DataSource
    {
        get => this.GetDataSource();
        set
        {
            this.SetDataSource(value);
            // A null result still goes to SetDataSource, but the label keeps the text and colour
            // of the previous result.
            if (value is null)
            {
                return;
            }

            this.label.Text = value.Message;
            // Running shows yellow, success dark green and error dark red; any other status falls
            // back to black.
            switch (value.Status)
            {
                case VorlagenverwaltungVorlageValidationStatus.ValidationRunning:
                    this.label.ForeColor = Color.Yellow;
                    break;
                case VorlagenverwaltungVorlageValidationStatus.ValidationSuccess:
                    this.label.ForeColor = Color.DarkGreen;
                    break;
                case VorlagenverwaltungVorlageValidationStatus.ValidationError:
                    this.label.ForeColor = Color.DarkRed;
                    break;
                default:
                    this.label.ForeColor = Color.Black;
                    break;
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components is not null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(VorlagenverwaltungVorlagenListStatusControl));
        this.label = new Label();
        this.SuspendLayout();
        resources.ApplyResources(this.label, "label");
        this.label.Name = "label";
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.label);
        this.Name = "VorlagenverwaltungVorlagenListStatusControl";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
