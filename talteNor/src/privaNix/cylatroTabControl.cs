using System.Drawing;
using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// Reiterleiste der Oberfläche, die ihre Reiter selbst zeichnet: der gewählte Reiter in SelectedColor,
    /// der Reiter unter der Maus in HoverColor, die Beschriftung in TextColor, TextHoverColor oder TextSelectedColor.
    /// </summary>
    public class cylatroTabControl : TabControl
    {
        private int nHoverIndex = -1;

        public cylatroTabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        public Color HoverColor { get; set; } = SystemColors.ControlLight;

        public Color SelectedColor { get; set; } = SystemColors.Highlight;

        public Color TextColor { get; set; } = SystemColors.ControlText;

        public Color TextHoverColor { get; set; } = SystemColors.ControlText;

        public Color TextSelectedColor { get; set; } = SystemColors.HighlightText;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= TabPages.Count)
                return;
            bool bGewaehlt = e.Index == SelectedIndex;
            bool bHover = e.Index == nHoverIndex;
            Color oHintergrund = bGewaehlt ? SelectedColor : bHover ? HoverColor : SystemColors.Control;
            Color oSchrift = bGewaehlt ? TextSelectedColor : bHover ? TextHoverColor : TextColor;
            using (var oPinsel = new SolidBrush(oHintergrund))
                e.Graphics.FillRectangle(oPinsel, e.Bounds);
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, oSchrift,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int nIndex = -1;
            for (int i = 0; i < TabCount; i++)
            {
                if (GetTabRect(i).Contains(e.Location))
                {
                    nIndex = i;
                    break;
                }
            }
            if (nIndex != nHoverIndex)
            {
                nHoverIndex = nIndex;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            nHoverIndex = -1;
            Invalidate();
        }
    }
}
