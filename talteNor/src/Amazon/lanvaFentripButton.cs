/*
 * Makes a button that, when it has a ContextMenuStrip, opens that menu just below its own lower
 * edge instead of raising Click, and clicks normally without a menu. The five image name
 * properties are plain stored strings that this class does not read.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace talteNor.Amazon
{
    /// <summary>
    /// Schaltfläche, die beim Klick ihr ContextMenuStrip unter sich aufklappt (Split-Button).
    /// </summary>
    public class lanvaFentripButton : Button
    {
        public lanvaFentripButton()
        {
        }

        public lanvaFentripButton(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        public string NormalImage { get; set; }

        public string HoverImage { get; set; }

        public string ClickedImage { get; set; }

        public string DisabledImage { get; set; }

        public string FocusedImage { get; set; }

        protected override void OnClick(System.EventArgs e)
        {
            if (ContextMenuStrip != null)
                ContextMenuStrip.Show(this, new Point(0, Height));
            else
                base.OnClick(e);
        }
    }
}
