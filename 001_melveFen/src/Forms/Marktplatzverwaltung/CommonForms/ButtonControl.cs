using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.Marktplatzverwaltung.CommonForms
{
    /// <summary>
    /// The button row under a list of the marketplace management: the list adds its buttons in order, from the left.
    /// </summary>
    [ToolboxItem(false)]
    public class ButtonControl : UserControl
    {
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };

        public ButtonControl()
        {
            Controls.Add(_panel);
        }

        /// <summary>Adds a button with the text, <paramref name="breite"/> pixels wide at least, after the others.</summary>
        public Button AddButton(string text, int breite)
        {
            var button = new Button { Text = text, AutoSize = true, MinimumSize = new System.Drawing.Size(breite, 0) };
            _panel.Controls.Add(button);
            return button;
        }
    }
}
