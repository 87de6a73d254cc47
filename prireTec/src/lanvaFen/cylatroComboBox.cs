using System.Drawing;
using System.Windows.Forms;

namespace lanvaFen
{
    /// <summary>
    /// Auswahlliste, die vor jedem <see cref="cylatroComboBoxItem"/> sein Bild zeichnet.
    /// </summary>
    public class cylatroComboBox : ComboBox
    {
        public cylatroComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object oItem = Items[e.Index];
                var oEintrag = oItem as cylatroComboBoxItem;
                int nLinks = e.Bounds.Left;
                if (oEintrag?.Bitmap != null)
                {
                    e.Graphics.DrawImage(oEintrag.Bitmap, nLinks + 1, e.Bounds.Top + (e.Bounds.Height - oEintrag.Bitmap.Height) / 2);
                    nLinks += oEintrag.Bitmap.Width + 4;
                }
                using (var oSchrift = new Font(e.Font, oEintrag != null && oEintrag.Fett ? FontStyle.Bold : FontStyle.Regular))
                    TextRenderer.DrawText(e.Graphics, GetItemText(oItem), oSchrift, new Point(nLinks, e.Bounds.Top + 1), e.ForeColor);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
