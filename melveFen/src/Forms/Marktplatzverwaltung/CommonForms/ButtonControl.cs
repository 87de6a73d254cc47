using System.ComponentModel;
using System.Linq;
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

        /// <summary>
        /// Adds a button with the text, <paramref name="buttonWidth"/> pixels wide at least, after the others; with a
        /// <paramref name="buttonOrder"/>, before the first button of a higher order.
        /// </summary>
        public Button AddButton(string text, int buttonWidth = 100, int? buttonOrder = null)
        {
            var button = new Button { Text = text, AutoSize = true, MinimumSize = new System.Drawing.Size(buttonWidth, 0), Tag = buttonOrder };
            _panel.Controls.Add(button);
            if (buttonOrder is int order)
            {
                var danach = _panel.Controls.Cast<Control>().FirstOrDefault(control => control.Tag is int andere && andere > order);
                if (danach != null)
                {
                    _panel.Controls.SetChildIndex(button, _panel.Controls.GetChildIndex(danach));
                }
            }
            return button;
        }

        /// <summary>Adds a button as <see cref="AddButton"/> does, at the place <paramref name="index"/> from the left (after the others where fewer stand).</summary>
        public Button AddButtonAtIndex(int index, string text, int buttonWidth)
        {
            var button = AddButton(text, buttonWidth);
            _panel.Controls.SetChildIndex(button, System.Math.Min(index, _panel.Controls.Count - 1));
            return button;
        }
    }
}
