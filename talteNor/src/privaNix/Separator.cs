using System.Drawing;
using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// Trennlinie der Oberfläche: eine waagerechte, eingekerbte Linie mittig über die Breite des Steuerelements (z. B.
    /// neben der Überschrift eines Abschnitts).
    /// </summary>
    public class Separator : Control
    {
        public Separator()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            TabStop = false;
        }

        protected override Size DefaultSize => new Size(100, 23);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, Width, y);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, y + 1, Width, y + 1);
        }
    }
}
