using System.Collections.Generic;
using CYLATRO.Statistik.Datenzugriffsschicht.Datentypen;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Zellen;

namespace CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis
{
    /// <summary>
    /// A column of an evaluation's result: the grouping column, which names each row, or a column of values.
    /// </summary>
    public interface IMatrixColumn
    {
        string Name { get; }

        SpaltenDatenTyp Datentyp { get; }

        /// <summary>The column's place among the columns.</summary>
        double SortierungsId { get; }

        IReadOnlyList<IMatrixZelle> Zellen { get; }

        /// <summary>The content of the column's cell in the row of the key; null where the row has none.</summary>
        object GetZelleninhaltOrDefault(object zeilenId);

        /// <summary>The cell's content in the row of the key as text.</summary>
        string AnzeigewertByRow(object zeilenId);

        /// <summary>The cell's content in the row at that place of the order as text.</summary>
        string AnzeigewertByRowSortierungsId(double sortierungsId);
    }
}
