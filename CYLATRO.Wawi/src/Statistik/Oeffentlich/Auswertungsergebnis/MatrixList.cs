using System.Collections.Generic;
using System.Linq;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Columns;

namespace CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis
{
    /// <summary>
    /// The result of an evaluation: a row for each group, the grouping column that names them and the columns of
    /// values.
    /// </summary>
    public class MatrixList
    {
        public MatrixList(IReadOnlyList<MatrixRow> rows, MatrixGruppierungsColumn gruppierungsspalte, IEnumerable<MatrixWerteColumn> werteColumns)
        {
            Rows = rows;
            Gruppierungsspalte = gruppierungsspalte;
            Columns = new IMatrixColumn[] { gruppierungsspalte }.Concat(werteColumns).ToList();
        }

        public IReadOnlyList<MatrixRow> Rows { get; }

        /// <summary>The grouping column first, then the columns of values.</summary>
        public IReadOnlyList<IMatrixColumn> Columns { get; }

        public MatrixGruppierungsColumn Gruppierungsspalte { get; }

        public IMatrixColumn Gruppierungscolumn => Gruppierungsspalte;

        /// <summary>The column's value in the row as a number; 0 where the row has none or it isn't one.</summary>
        public decimal GetWertOrDefault(MatrixRow row, IMatrixColumn column)
        {
            switch (column.GetZelleninhaltOrDefault(row.EindeutigeId))
            {
                case decimal wert:
                    return wert;
                case double wert:
                    return (decimal)wert;
                case float wert:
                    return (decimal)wert;
                case long wert:
                    return wert;
                case int wert:
                    return wert;
                default:
                    return 0m;
            }
        }
    }
}
