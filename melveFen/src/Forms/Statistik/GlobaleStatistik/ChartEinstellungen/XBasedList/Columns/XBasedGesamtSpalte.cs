/*
 * Builds a "total" column for a chart list backed by a MatrixList, computing one total per row and
 * one grand total across all rows. Both results are rounded to two decimals with midpoints away
 * from zero, so 2.345 becomes 2.35.
 */
using System;
using System.Linq;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Columns;
using melveFen.Forms.Statistik.Resources;

namespace melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.XBasedList.Columns
{
    public class XBasedGesamtSpalte
    {
        private readonly MatrixList _matrixList;

        public XBasedGesamtSpalte(MatrixList matrixList)
        {
            _matrixList = matrixList;
        }

        public string Anzeigename => StatistikResources.Ergebnis_Spalte_Gesamt_Anzeigename;

        /// <summary>
        /// Adds the chosen row's cells from Integer and Decimal typed columns only, giving 0 when
        /// there are no such columns. First throws if no row matches rowId.
        /// </summary>
        public decimal BerechneWert(object rowId)
        {
            return Math.Round(
                _matrixList.Columns
                    .Where(x => x.Datentyp == CYLATRO.Statistik.Datenzugriffsschicht.Datentypen.SpaltenDatenTyp.Integer
                                || x.Datentyp == CYLATRO.Statistik.Datenzugriffsschicht.Datentypen.SpaltenDatenTyp.Decimal)
                    .Sum(matrixColumn => _matrixList.GetWertOrDefault(
                        _matrixList.Rows.First(row => (object)row.EindeutigeId == rowId),
                        matrixColumn)),
                2,
                MidpointRounding.AwayFromZero
            );
        }

        /// <summary>
        /// Unlike BerechneWert, this picks columns by being MatrixWerteColumn rather than by data
        /// type, and it adds across every row, so no rows gives 0.
        /// </summary>
        public decimal BerechneGesamtSumme()
        {
            var gesamtsumme = _matrixList.Rows.Sum(row =>
                _matrixList.Columns.Where(column => column is MatrixWerteColumn).Sum(column =>
                    _matrixList.GetWertOrDefault(row, column)));

            return Math.Round(gesamtsumme, 2, MidpointRounding.AwayFromZero);
        }
    }
}
