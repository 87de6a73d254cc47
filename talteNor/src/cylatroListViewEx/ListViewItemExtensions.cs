using System.Drawing;
using System.Windows.Forms;

namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// Zeilen der Listen (die zwischengespeicherten Zeilen von <see cref="cylatroListViewEx.getLVI"/>).
    /// </summary>
    public static class ListViewItemExtensions
    {
        /// <summary>Färbt die Zeile mit allen Spalten (die Listen zeichnen jede Spalte mit eigenem Stil).</summary>
        public static void setBackColor(this ListViewItem lvi, Color color)
        {
            lvi.BackColor = color;
            foreach (ListViewItem.ListViewSubItem subItem in lvi.SubItems)
            {
                subItem.BackColor = color;
            }
        }
    }
}
