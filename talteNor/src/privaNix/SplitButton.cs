/*
 * A button whose rightmost 18 pixels act as a drop-down arrow. A left mouse release there opens
 * SplitMenuStrip just below the button, and a click there does not raise Click; elsewhere it
 * behaves as a plain button. The arrow and its divider are drawn only while a menu is set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// Schaltfläche mit einem Pfeil am rechten Rand: ein Klick auf den Pfeil öffnet SplitMenuStrip unter der Schaltfläche,
    /// ein Klick auf den Rest löst Click aus.
    /// </summary>
    public class SplitButton : Button
    {
        private const int nPfeilBreite = 18;

        public SplitButton()
        {
        }

        public SplitButton(System.ComponentModel.IContainer oContainer)
        {
            oContainer?.Add(this);
        }

        public ContextMenuStrip SplitMenuStrip { get; set; }

        /// <summary>
        /// The arrow strip spans the full height at the right edge. On a 100-pixel-wide button it
        /// starts at x 82, and Contains accepts x 82 to 99.
        /// </summary>
        private Rectangle PfeilBereich => new Rectangle(Width - nPfeilBreite, 0, nPfeilBreite, Height);

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (SplitMenuStrip != null && e.Button == MouseButtons.Left && PfeilBereich.Contains(e.Location))
                SplitMenuStrip.Show(this, new Point(0, Height));
            else
                base.OnMouseUp(e);
        }

        protected override void OnClick(System.EventArgs e)
        {
            // The pointer is read from Cursor.Position at click time. While a menu is set, a click
            // whose pointer lies over the arrow strip never reaches Click.
            if (SplitMenuStrip != null && PfeilBereich.Contains(PointToClient(Cursor.Position)))
                return;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (SplitMenuStrip == null)
                return;
            Rectangle oPfeil = PfeilBereich;
            // This is the centre of the strip. The filled triangle points down and is 8 wide and 4
            // high: on a 100×30 button the centre is (91, 15), giving corners (87,13), (95,13) and
            // (91,17).
            int nMitteX = oPfeil.Left + oPfeil.Width / 2;
            int nMitteY = oPfeil.Top + oPfeil.Height / 2;
            using (var oPinsel = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                e.Graphics.FillPolygon(oPinsel, new[] { new Point(nMitteX - 4, nMitteY - 2), new Point(nMitteX + 4, nMitteY - 2), new Point(nMitteX, nMitteY + 2) });
            // A divider runs down the strip's left edge from y 4 to Height - 5.
            using (var oStift = new Pen(SystemColors.ControlDark))
                e.Graphics.DrawLine(oStift, oPfeil.Left, 4, oPfeil.Left, Height - 5);
        }
    }
}
