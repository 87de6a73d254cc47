/*
 * Displays an error as an icon beside a bold heading and a message text; Header and Message read
 * and write the two labels, returning an empty string instead of null.
 */
using System.ComponentModel;
using JetBrains.Annotations;
using privaNix;

namespace melveFen.Forms.Templates.TemplateEditor
{
    [ToolboxItem(true)]
    public partial class ErrorControl : cylatroUserControl
    {
        public ErrorControl()
        {
            InitializeComponent();
        }

        [NotNull]
        public string Header
        {
            get { return lblHeader.Text ?? string.Empty; }
            set { lblHeader.Text = value; }
        }

        [NotNull]
        public string Message
        {
            get { return lblMessage.Text ?? string.Empty; }
            set { lblMessage.Text = value; }
        }
    }
}
