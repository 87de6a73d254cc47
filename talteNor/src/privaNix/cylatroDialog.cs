/*
 * A base form for dialogs. It opens centred on its owner and closes with Cancel on Escape unless
 * CloseOnEscape is cleared. It can disable the window's close box through the window class style,
 * and it offers a size cap for first opening.
 */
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

        /// <summary>The largest size a dialog opens with: most of the screen's working area.</summary>
        public static System.Drawing.Size MaxInitialDialogSize
        {
            get
            {
                // The fallback is 1024×768 when there is no primary screen. A 1920×1040 working
                // area gives 1536×832.
                System.Drawing.Rectangle bereich = Screen.PrimaryScreen?.WorkingArea ?? new System.Drawing.Rectangle(0, 0, 1024, 768);
                return new System.Drawing.Size(bereich.Width * 4 / 5, bereich.Height * 4 / 5);
            }
        }

        private bool _closeBox = true;

        /// <summary>
        /// Ob die Schließen-Schaltfläche des Fensters aktiv ist.
        /// </summary>
        public bool CloseBox
        {
            get => _closeBox;
            set
            {
                // An unchanged value returns early, so the window handle is not rebuilt
                // needlessly.
                if (_closeBox == value)
                {
                    return;
                }

                _closeBox = value;
                // The class style is read only when the handle is created, so a live window must
                // be recreated for CS_NOCLOSE to apply. Before that, the first creation picks it
                // up through CreateParams.
                if (IsHandleCreated)
                {
                    RecreateHandle();
                }
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                const int CS_NOCLOSE = 0x200;
                var createParams = base.CreateParams;
                if (!_closeBox)
                {
                    createParams.ClassStyle |= CS_NOCLOSE;
                }

                return createParams;
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape && CloseOnEscape)
            {
                // DialogResult is set before closing, so a ShowDialog caller sees Cancel.
                // Returning true marks Escape as handled.
                DialogResult = DialogResult.Cancel;
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
