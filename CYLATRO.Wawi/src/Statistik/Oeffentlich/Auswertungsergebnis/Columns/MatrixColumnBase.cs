/*
 * Holds one column's cells and finds a cell's content either by its row's key or by a row's place
 * in the order, using the row list the column was given. AnzeigewertByRowSortierungsId turns the
 * place into a key, AnzeigewertByRow turns the content into text, and GetZelleninhaltOrDefault
 * finds the content; each lookup searches its list from the start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Statistik.Datenzugriffsschicht.Datentypen;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Zellen;

namespace CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Columns
{
    /// <summary>
    /// A column of an evaluation's result with its cells, found by their rows' keys or places.
    /// </summary>
    public abstract class MatrixColumnBase : IMatrixColumn
    {
        private readonly IReadOnlyList<MatrixRow> _rows;

        protected MatrixColumnBase(Spalteninfo spalteninfo, double sortierungsId, IEnumerable<IMatrixZelle> zellen, IReadOnlyList<MatrixRow> rows)
        {
            Spalteninfo = spalteninfo;
            SortierungsId = sortierungsId;
            // The cells are copied into a list once, so a lazily built sequence is run only once.
            Zellen = zellen.ToList();
            _rows = rows;
        }

        public Spalteninfo Spalteninfo { get; }

        public string Name => Spalteninfo.Name;

        public SpaltenDatenTyp Datentyp => Spalteninfo.Datentyp;

        public double SortierungsId { get; }

        public IReadOnlyList<IMatrixZelle> Zellen { get; }

        public object GetZelleninhaltOrDefault(object zeilenId)
        {
            // Equals(object, object) compares the boxed keys by value; with several cells for one
            // key, the first cell wins.
            return Zellen.FirstOrDefault(zelle => Equals(zelle.ZeilenId, zeilenId))?.Inhalt;
        }

        public string AnzeigewertByRow(object zeilenId)
        {
            return Convert.ToString(GetZelleninhaltOrDefault(zeilenId));
        }

        public string AnzeigewertByRowSortierungsId(double sortierungsId)
        {
            // Where no row has that place, the key passed on is null, which matches only a cell
            // whose ZeilenId is null.
            return AnzeigewertByRow(_rows.FirstOrDefault(row => row.SortierungsId == sortierungsId)?.EindeutigeId);
        }
    }
}
