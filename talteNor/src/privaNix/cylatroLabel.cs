/*
 * A label that paints an optional vertical gradient and a border beneath its text.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// Beschriftung der Oberfläche, auf Wunsch mit Farbverlauf (FromColor nach ToColor) und Rahmen.
    /// </summary>
    public class cylatroLabel : Label
    {
        public Color BorderColor { get; set; } = Color.Transparent;

        public int BorderWidth { get; set; }

        public Color FromColor { get; set; } = Color.Transparent;

        public Color ToColor { get; set; } = Color.Transparent;

        /// <summary>Hinterlegt die Beschriftung mit einem orangefarbenen Verlauf.</summary>
        public bool OrangeBox { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // OrangeBox replaces FromColor and ToColor with a pair running from light to deep
            // orange.
            Color oVon = OrangeBox ? Color.FromArgb(255, 214, 153) : FromColor;
            Color oBis = OrangeBox ? Color.FromArgb(255, 165, 0) : ToColor;
            // The gradient is skipped when both ends are transparent. It is also skipped at zero
            // width or height, because LinearGradientBrush rejects an empty rectangle.
            if ((oVon != Color.Transparent || oBis != Color.Transparent) && Width > 0 && Height > 0)
            {
                using (var oPinsel = new LinearGradientBrush(ClientRectangle, oVon, oBis, LinearGradientMode.Vertical))
                    e.Graphics.FillRectangle(oPinsel, ClientRectangle);
            }
            if (BorderWidth > 0 && BorderColor != Color.Transparent)
            {
                // Width - 1 and Height - 1 keep the right and bottom edges inside the client area.
                // A border is drawn only with a positive width and a non-transparent colour.
                using (var oStift = new Pen(BorderColor, BorderWidth))
                    e.Graphics.DrawRectangle(oStift, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
