// Stand-in for the banking SDK's FinTS verification-of-payee form (not served by NuGet): shows the bank's result of the
// payee check and asks whether the order goes out anyway.
using System.Windows.Forms;

namespace Galvira.FinTS.Forms
{
    public class FinVerificationOfPayeeForm : Form
    {
        private readonly IWin32Window _owner;

        public FinVerificationOfPayeeForm(IWin32Window owner)
        {
            _owner = owner;
            Text = "Empfängerüberprüfung";
        }

        public bool ConfirmVerificationOfPayee(FinContact contact, FinOrder order, string vopOption, string vopResult)
        {
            return MessageBox.Show(_owner, $"Ergebnis der Empfängerüberprüfung der Bank {contact.BankCode}: {vopResult}\n\nAuftrag trotzdem ausführen?",
                Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }
    }
}
