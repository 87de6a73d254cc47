/*
 * A grouped panel with one line of text above a full-width button. Button clicks reach callers
 * through the public ButtonClickAction, and Disable greys out only the button.
 */
using talteNor.Actions;
using privaNix;

namespace melveFen.Forms.Ebay.Modules
{
    public partial class EbayVehicleListUserControl : cylatroUserControl
    {
        public readonly SimpleAction ButtonClickAction;

        public EbayVehicleListUserControl()
        {
            ButtonClickAction = new SimpleAction();
            InitializeComponent();
            // Binding must come after InitializeComponent, which creates button1.
            ButtonClickAction.Bind(new object[] { button1 });
        }

        public string LabelText
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        public void Disable()
        {
            button1.Enabled = false;
        }
    }
}
