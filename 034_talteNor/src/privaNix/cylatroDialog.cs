using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// Grundlage der Dialoge: schließt mit Escape, wenn <see cref="CloseOnEscape"/> gesetzt ist.
    /// </summary>
    public class cylatroDialog : Form
    {
        public cylatroDialog()
        {
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
        }

        public bool CloseOnEscape { get; set; } = true;

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape && CloseOnEscape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
