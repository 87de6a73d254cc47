using System.Windows.Controls;

namespace WMS.Controls.Base
{
    /// <summary>
    /// Column header that carries settings for sortability, automatic width and a fixed width in
    /// Breite.
    /// </summary>
    public class VirtualGridViewColumnHeader : GridViewColumnHeader
    {
        /// <summary>
        /// Wird gesetzt ob eine Spalte sotrierbar sein soll
        /// </summary>
        public bool Sortable { get; set; }
        /// <summary>
        /// Wird gesetzt ob eine Spalte die Größe an ihren größten Wert setzt
        /// </summary>
        public bool Autosize { get; set; }

        /// <summary>
        /// Column width set from outside; nothing in this class applies it.
        /// </summary>
        private int nBreite;
        /// <summary>
        /// Gibt die Breite einer Spalte an
        /// </summary>
        public int Breite
        {
            get { return nBreite; }
            set { nBreite = value; }
        }

        public VirtualGridViewColumnHeader()
            :base()
        {

        }
    }
}
