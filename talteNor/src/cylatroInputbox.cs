/*
 * Dialog that asks for one line of text with a prompt, a title, a default value and an optional
 * screen position. The OK and Cancel buttons carry dialog results, and Enter or Escape triggers
 * them from the form or the text box. Input returns the typed text after OK and an empty string
 * after Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using privaNix;

namespace talteNor
{
    public partial class cylatroInputbox : cylatroDialog
    {
        private String cInput = "";

        public cylatroInputbox()
        {
            InitializeComponent();
            this.btnAbbrechen.DialogResult = DialogResult.Cancel;
            this.btnOk.DialogResult = DialogResult.OK;
        }

        public cylatroInputbox(String cPrompt, string cTitle, String cDefaultResponse, int nXPos, int nYPos) :
            this()
        {
            this.lblPrompt.Text = cPrompt;
            this.Text = cTitle;
            // Input returns the default value if the dialog closes without either button.
            this.cInput = this.tbInput.Text = cDefaultResponse;
            // A negative coordinate leaves the default window placement.
            if (nXPos >= 0 && nYPos >= 0)
            { this.Location = new Point(nXPos, nYPos); }
        }

        public cylatroInputbox(String cPrompt, string cTitle, String cDefaultResponse) :
            this(cPrompt, cTitle, cDefaultResponse, -1, -1)
        { }

        public cylatroInputbox(String cPrompt, string cTitle) :
            this(cPrompt, cTitle, "")
        { }

        public cylatroInputbox(String cPrompt) :
            this(cPrompt, "")
        { }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.cInput = "";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.cInput = this.tbInput.Text;
        }

        public String Input { get { return this.cInput; } }

        private void cylatroInputbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)13:
                    // PerformClick runs the button's click handler and, through its DialogResult,
                    // closes the dialog.
                    this.btnOk.PerformClick();
                    break;
                case (char)27:
                    this.btnAbbrechen.PerformClick();
                    break;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Focus is set once the dialog is visible, so typing goes straight into the text box.
            this.tbInput.Focus();
        }

        private void tbInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key presses go to the focused text box, so it forwards them to make Enter and Escape
            // work while typing.
            this.cylatroInputbox_KeyPress(sender, e);
        }
    }
}
