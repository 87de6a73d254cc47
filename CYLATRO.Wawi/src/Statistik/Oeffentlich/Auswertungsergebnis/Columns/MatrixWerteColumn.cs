using System.Collections.Generic;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Zellen;

namespace CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Columns
{
    /// <summary>
    /// A column of values of an evaluation's result: one formula's values, or those of one value of the fanning out.
    /// </summary>
    public sealed class MatrixWerteColumn : MatrixColumnBase
    {
        public MatrixWerteColumn(Spalteninfo spalteninfo, double sortierungsId, IEnumerable<IMatrixZelle> zellen, IReadOnlyList<MatrixRow> rows)
            : base(spalteninfo, sortierungsId, zellen, rows)
        {
        }
    }
}
