/*
 * Dialog that asks for the PayPal email address to use for changed listings or templates. The
 * constructor calls checkLaufendeAngeboteOrAngebotsVorlagen on the mode and then reads its
 * bAngeboteVorlagen flag to choose the wording of the description. OK closes the dialog with
 * DialogResult.OK only when the box holds text, and the caller then reads cPaypalEmailAddress.
 */
using System;
using System.Windows.Forms;
using privaNix;
using melveFen.Classes.Ebay;

namespace melveFen.Forms.Ebay.Plattform.MassenAenderung
{
    public partial class PaypalEmailEingeben : talteNor.cylatroForm.cylatroForm
    {
        public string cPaypalEmailAddress => this.txtPaypalEmail.Text;

        public PaypalEmailEingeben(EbayHelper.Mode oMode)
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
            oMode.checkLaufendeAngeboteOrAngebotsVorlagen();
            this.AcceptButton = this.footer.getButton(cylatroFooterType.ok);
            this.lblBeschreibung.Text = string.Format("Bitte geben Sie die Paypal-Emailadresse welche für die geänderten {0} verwendet werden soll ein.", oMode.bAngeboteVorlagen ? "Vorlagen" : "Angebote");
        }

        private void footer_ClickedOK(object c, EventArgs e)
        {
            // Whitespace-only input counts as empty, so the dialog stays open; the text is not
            // checked for email format.
            if (string.IsNullOrWhiteSpace(this.txtPaypalEmail.Text))
            {
                cylatroMessageBox.Show("Geben Sie bitte eine gültige Paypal Emailadresse an welche für die geänderten Artikel verwendet wird.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
