using System;
using System.Drawing;
using System.Windows.Forms;
using privaNix;

namespace melveFen.Forms.Modules
{
    /// <summary>
    /// A dialog that asks for a text: a header, a text box (one line or several) and OK and Cancel. OK only raises
    /// <see cref="OkClick"/>, so that the caller checks the text and closes the dialog itself; Cancel closes it.
    /// </summary>
    public class TextBoxDialogBase : cylatroDialog
    {
        private readonly cylatroDialogHeader dh = new cylatroDialogHeader { Name = "dh", Dock = DockStyle.Top, Height = 50, BackColor = Color.White };
        private readonly TextBox tb = new TextBox { Name = "tb", Dock = DockStyle.Fill };
        private readonly cylatroDialogFooter df = new cylatroDialogFooter { Name = "df", Dock = DockStyle.Bottom };

        public TextBoxDialogBase()
        {
            Name = "TextBoxDialogBase";
            MinimumSize = new Size(400, 160);
            Size = MinimumSize;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(tb);
            Controls.Add(dh);
            Controls.Add(df);

            Button btnOk = df.getButton(cylatroFooterType.OK);
            btnOk.Click += (sender, e) => OkClick?.Invoke(this, e);
            Button btnCancel = df.getButton(cylatroFooterType.Cancel);
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;
        }

        /// <summary>OK was clicked; the dialog stays open until the handler sets its result.</summary>
        public event EventHandler OkClick;

        public string DialogHeaderText
        {
            get => dh.Text;
            set => dh.Text = value;
        }

        public bool Multiline
        {
            get => tb.Multiline;
            set
            {
                tb.Multiline = value;
                tb.AcceptsReturn = value;
            }
        }

        public ScrollBars ScrollBars
        {
            get => tb.ScrollBars;
            set => tb.ScrollBars = value;
        }

        public string TextboxText
        {
            get => tb.Text;
            set => tb.Text = value;
        }

        /// <summary>The header's line below its title.</summary>
        public string DialogHeaderDescription
        {
            get => dh.Description;
            set => dh.Description = value;
        }

        /// <summary>The part of the text the user has selected.</summary>
        public string SelectedText => tb.SelectedText;

        /// <summary>The size the dialog opens with.</summary>
        public Size InitialSize
        {
            get => Size;
            set => Size = value;
        }
    }
}
