/*
 * Dialog that asks from which label printing should start. Ticking the checkbox enables the number
 * field with a minimum of 1; clearing it sets the field to 0 and disables it. OK stores the field
 * in DruckAb and closes with OK; the other button closes with Abort.
 */
using System;

namespace melveFen.Forms.Drucken
{
    public partial class EtikettenDruckEinstellungen : System.Windows.Forms.Form
    {
        public int DruckAb;

        public EtikettenDruckEinstellungen()
        {
            InitializeComponent();
        }

        private void cbAuslassen_CheckedChanged(object sender, EventArgs e)
        {
            // The order of steps matters: a NumericUpDown throws when Value is set below Minimum,
            // so Minimum is lowered before Value is set to 0.
            if (cbAuslassen.Checked)
            {
                nudAuslassen.Value = 1;
                nudAuslassen.Minimum = 1;
                nudAuslassen.Enabled = true;
            }
            else
            {
                nudAuslassen.Minimum = 0;
                nudAuslassen.Value = 0;
                nudAuslassen.Enabled = false;
            }
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Abort;
            Close();
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            // When the checkbox was never touched, the field still holds its designer value of 1,
            // so DruckAb is 1, not 0.
            DruckAb = Int32.Parse(nudAuslassen.Value.ToString());
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
    }
}
