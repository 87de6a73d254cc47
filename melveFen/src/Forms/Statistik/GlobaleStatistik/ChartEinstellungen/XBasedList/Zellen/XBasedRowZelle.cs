/*
 * Represents one grid cell: it ties a row and a column to a fixed decimal value and a colour that
 * starts as white and can be changed.
 */
using melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.XBasedList.Columns;
using System.Drawing;

namespace melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.XBasedList.Zellen
{
    public class XBasedRowZelle
    {
        private readonly XBasedRow _row;
        private readonly XBasedColumn _column;
        /// <summary>
        /// The only state that changes after construction, through the Farbe setter.
        /// </summary>
        private Color _farbe;
        private decimal _wert;

        public XBasedRowZelle(XBasedRow row, XBasedColumn column, decimal wert)
        {
            _farbe = Color.White;
            _row = row;
            _column = column;
            _wert = wert;
        }

        public XBasedRow Row => _row;

        public XBasedColumn Column => _column;

        public Color Farbe
        {
            get
            {
                return _farbe;
            }
            set
            {
                _farbe = value;
            }
        }

        /// <summary>
        /// Read-only, because _wert is assigned only in the constructor.
        /// </summary>
        public decimal Wert => _wert;
    }
}
