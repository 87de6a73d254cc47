// Stand-in for the banking SDK's FinTS PIN form (not served by NuGet): asks for the PIN; its buttons sit in a panel at
// the bottom.
using System.Windows.Forms;

namespace Galvira.FinTS.Forms
{
    public class FinCredentialForm : Form
    {
        private readonly TextBox _pin = new TextBox { UseSystemPasswordChar = true, Dock = DockStyle.Top };

        public FinCredentialForm(IWin32Window owner)
        {
            Owner = owner as Form;
            Text = "PIN-Eingabe";
            Font = FinUI.FormFont;
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 56 };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right | AnchorStyles.Bottom, Bounds = new System.Drawing.Rectangle(200, 16, 88, 24) };
            var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right | AnchorStyles.Bottom, Bounds = new System.Drawing.Rectangle(296, 16, 88, 24) };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(_pin);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string Pin => _pin.Text;
    }
}
