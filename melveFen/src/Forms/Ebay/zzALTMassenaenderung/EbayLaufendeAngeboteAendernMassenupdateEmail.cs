/*
 * Dialog that asks for one PayPal email address, to be entered on every pending offer that lacks
 * one, and returns OK or Cancel with the text as typed.
 */
using System.Windows.Forms;

namespace melveFen.Forms.Ebay.zzALTMassenaenderung
{
    public partial class EbayLaufendeAngeboteAendernMassenupdateEmail : privaNix.cylatroDialog
    {
        public EbayLaufendeAngeboteAendernMassenupdateEmail()
        {
            InitializeComponent();

            // Starts as Cancel, so the dialog reports Cancel unless OK is pressed.
            DialogResult = DialogResult.Cancel;

            lHint.Text += "Es wurde die Zahlungsmethode 'PayPal' ausgewählt, aber einige zum Update" + System.Environment.NewLine +
                          "anstehende Angebote besitzen keine PayPalEmailAdresse. Tragen Sie deshalb unten" + System.Environment.NewLine +
                          "eine Emailadresse ein, die bei allen Angeboten ohne PayPalEmailAdresse eingetragen"  + System.Environment.NewLine +
                          "wird.";
        }

        private void cylatroDialogFooter1_ClickedOK(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a form shown modally ends the dialog in Windows Forms.
            DialogResult = DialogResult.OK;
        }

        private void cylatroDialogFooter1_ClickedCancel(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }


        public string PayPalEmailAdresse
        {
            // Returns the text box content unchecked; it may be empty or not an address.
            get { return tbPayPalEmail.Text; }
        }
    }
}
