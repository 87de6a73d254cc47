/*
 * Shows a fixed-size dialog with a DHL shipping settings control between a header and an OK/Cancel
 * footer. Setting DataSource passes the configuration to the control and puts its name into the
 * header title. Closing with OK runs the control's validation, and a failed check keeps the dialog
 * open.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using privaNix;
using CYLATRO.Shipping.DHL.Versenden;
using melveFen.Properties;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.DHL.Versenden
{
	[ToolboxItem(false)]
	public class DhlVersendenShippingForm : talteNor.cylatroForm.cylatroForm
	{
	    private IContainer components = null;
	    private DhlVersendenShippingControl _dhlVersendenShippingControl;
	    private WPF.DialogHeader.DialogHeader header;
	    private cylatroDialogFooter footer;

	    public DhlVersendenShippingForm()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                // The footer buttons are added from resources in InitializeComponent, so this must
                // run after it; their DialogResult lets a click close the form with the result
                // OnFormClosing checks.
                var okButton = footer.getButton(cylatroFooterType.OK);
                okButton.TabIndex = 0;
                okButton.DialogResult = DialogResult.OK;
                var cancelButton = footer.getButton(cylatroFooterType.Cancel);
                cancelButton.TabIndex = 1;
                cancelButton.DialogResult = DialogResult.Cancel;
            }
		}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DhlVersendenShippingConfiguration DataSource {
		    get
		    {
		        return _dhlVersendenShippingControl.DataSource;
		    }
		    set
		    {
		        _dhlVersendenShippingControl.DataSource = value;
		        // A null value still reaches the control but leaves the header title unchanged.
		        if (value != null)
		        {
                    header.HeaderTitle = string.Format("DHL Versenden Einstellungen für '{0}'", value.ConfigurationName);
                }
		    }
		}
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only closes with an OK result are validated, so Cancel closes without checks.
            if (DialogResult == DialogResult.OK && !_dhlVersendenShippingControl.ValidateVm())
            {
                e.Cancel = true;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DhlVersendenShippingForm));
            this.footer = new privaNix.cylatroDialogFooter();
            this._dhlVersendenShippingControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.DHL.Versenden.DhlVersendenShippingControl();
            this.header = new melveFen.WPF.DialogHeader.DialogHeader();
            this.SuspendLayout();
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.SystemColors.Control;
            this.footer.Buttons.Add((privaNix.cylatroFooterItem)(resources.GetObject("footer.Buttons")));
            this.footer.Buttons.Add((privaNix.cylatroFooterItem)(resources.GetObject("footer.Buttons1")));
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 357);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(741, 42);
            this.footer.TabIndex = 2;
            this.footer.Text = "cylatroDialogFooter1";
            // 
            // _dhlVersendenShippingControl
            // 
            this._dhlVersendenShippingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dhlVersendenShippingControl.Location = new System.Drawing.Point(0, 50);
            this._dhlVersendenShippingControl.Name = "_dhlVersendenShippingControl";
            this._dhlVersendenShippingControl.Size = new System.Drawing.Size(741, 307);
            this._dhlVersendenShippingControl.TabIndex = 0;
            // 
            // header
            // 
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.HeaderDescription = "Konfigurieren Sie mit welchen Einstellungen die Pakete an Intraship gemeldet wer" +
                "den.";
            this.header.HeaderTitle = "DHL Intraship Einstellungen für {0}";
            this.header.HotlinkTitle = "Dokumentation";
            this.header.HotlinkUrl = "http://guide.example/wiki/Kategorie:Logistikerverwaltung";
            this.header.IconImage = global::melveFen.Properties.Resources.jtlicon;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.MaximumSize = new System.Drawing.Size(4000, 50);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(741, 50);
            this.header.TabIndex = 4;
            // 
            // DhlVersendenShippingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 399);
            this.Controls.Add(this._dhlVersendenShippingControl);
            this.Controls.Add(this.header);
            this.Controls.Add(this.footer);
            this.MaximumSize = new System.Drawing.Size(757, 437);
            this.MinimumSize = new System.Drawing.Size(757, 437);
            this.Name = "DhlVersendenShippingForm";
            this.Text = "DHL Versenden";
            this.ResumeLayout(false);

        }
	}
}
