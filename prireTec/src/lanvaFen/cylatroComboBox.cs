using System.Drawing;
using System.Windows.Forms;
using privaNix;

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

        /// <summary>Ob die Einträge ein Kästchen zum Abhaken zeigen; die Liste zeichnet keines.</summary>
        public bool CheckBoxes { get; set; }

        /// <summary>Hintergrund des gewählten Eintrags; leer: die Farbe des Systems.</summary>
        public Color SelectBackColor { get; set; }

        /// <summary>Schrift des gewählten Eintrags; leer: die Farbe des Systems.</summary>
        public Color SelectForeColor { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            bool bGewaehlt = (e.State & DrawItemState.Selected) != 0;
            if (bGewaehlt && !SelectBackColor.IsEmpty)
                e = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State, SelectForeColor.IsEmpty ? e.ForeColor : SelectForeColor, SelectBackColor);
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
