/*
 * Shows the DPD settings control between a header and a footer, with the footer's OK and Cancel
 * buttons closing the dialog. Assigning DataSource passes the configuration to the control and
 * puts its name into the header title. A close with OK first asks the control to validate and
 * keeps the dialog open if that fails.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Shipping.DPD;
using privaNix;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.DPD
{
    [ToolboxItem(false)]
    public partial class DpdShippingForm : Form
    {
        public DpdShippingForm()
        {
            this.InitializeComponent();
            if (!this.DesignMode)
            {
                Button okButton = this.footer.getButton(cylatroFooterType.OK);
                okButton.TabIndex = 0;
                // Clicking a button with a DialogResult closes the form with that result, which
                // OnFormClosing then checks.
                okButton.DialogResult = DialogResult.OK;

                Button cancelButton = this.footer.getButton(cylatroFooterType.Cancel);
                cancelButton.TabIndex = 1;
                cancelButton.DialogResult = DialogResult.Cancel;
            }
        }


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DpdShippingConfiguration DataSource
        {
            get { return this.dpdShippingControl.DataSource; }
            set
            {
                this.dpdShippingControl.DataSource = value;
                // A null value leaves the previous header title unchanged.
                if (value != null)
                    this.header.HeaderTitle = string.Format("DPD Cloud Service Einstellungen für '{0}'",
                        value.ConfigurationName);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only OK closes are validated, so Cancel always closes.
            if (this.DialogResult == DialogResult.OK)
            {
                if (
                    !this.dpdShippingControl.ValidateVm())
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
