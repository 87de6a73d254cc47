using System.Collections.Generic;
using CYLATRO.Statistik.Datenzugriffsschicht.Datentypen;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Zellen;

namespace CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Columns
{
    /// <summary>
    /// The grouping column of an evaluation's result: each row's name, as text; <see cref="IdSpalteninfo"/> tells the
    /// kind of the rows' keys (days, numbers, …).
    /// </summary>
    public sealed class MatrixGruppierungsColumn : MatrixColumnBase
    {
        public MatrixGruppierungsColumn(string name, Spalteninfo idSpalteninfo, IEnumerable<IMatrixZelle> zellen, IReadOnlyList<MatrixRow> rows)
            : base(new Spalteninfo(name, SpaltenDatenTyp.Text), 0, zellen, rows)
        {
            IdSpalteninfo = idSpalteninfo;
        }

        public Spalteninfo IdSpalteninfo { get; }
    }
}
