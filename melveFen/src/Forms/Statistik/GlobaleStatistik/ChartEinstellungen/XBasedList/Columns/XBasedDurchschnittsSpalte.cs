using System;
using System.Linq;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Columns;
using melveFen.Forms.Statistik.Resources;

namespace melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.XBasedList.Columns
{
    public class XBasedDurchschnittsSpalte
    {
        private readonly MatrixList _matrixList;

        public XBasedDurchschnittsSpalte(MatrixList matrixList)
        {
            _matrixList = matrixList;
        }

        public string Anzeigename => StatistikResources.Ergebnis_Spalte_Durchschnitt_Anzeigename;

        /// <summary>
        /// Averages the numeric cells of the row whose EindeutigeId matches rowId. First throws
        /// InvalidOperationException when no row matches.
        /// </summary>
        public decimal BerechneWert(object rowId)
        {
            var anzahlSpalten = _matrixList.Columns
                .Count(x => x.Datentyp == CYLATRO.Statistik.Datenzugriffsschicht.Datentypen.SpaltenDatenTyp.Integer
                            || x.Datentyp == CYLATRO.Statistik.Datenzugriffsschicht.Datentypen.SpaltenDatenTyp.Decimal);

            var gesamtwert = _matrixList.Columns
                .Where(x => x.Datentyp == CYLATRO.Statistik.Datenzugriffsschicht.Datentypen.SpaltenDatenTyp.Integer
                            || x.Datentyp == CYLATRO.Statistik.Datenzugriffsschicht.Datentypen.SpaltenDatenTyp.Decimal)
                .Sum(matrixColumn => _matrixList.GetWertOrDefault(
                    _matrixList.Rows.First(row => (object)row.EindeutigeId == rowId),
                    matrixColumn));

            // With no Integer or Decimal columns the result is 0 instead of a division by zero. Rounding is
            // to two places with midpoints away from zero, so 2.345 becomes 2.35, not 2.34.
            return Math.Round(
                anzahlSpalten == 0 ? 0 : gesamtwert / anzahlSpalten,
                2,
                MidpointRounding.AwayFromZero
            );
        }

        /// <summary>
        /// Sums every MatrixWerteColumn cell across all rows, then divides by the Integer and
        /// Decimal column count, not by the row count.
        /// </summary>
        public decimal BerechneGesamtDurchschnitt()
        {
            var gesamtwert = _matrixList.Rows.Sum(row =>
                _matrixList.Columns.Where(column => column is MatrixWerteColumn).Sum(column =>
                    _matrixList.GetWertOrDefault(row, column)));

            var anzahlSpalten = _matrixList.Columns
                .Count(x => x.Datentyp == CYLATRO.Statistik.Datenzugriffsschicht.Datentypen.SpaltenDatenTyp.Integer
                            || x.Datentyp == CYLATRO.Statistik.Datenzugriffsschicht.Datentypen.SpaltenDatenTyp.Decimal);

            // Same zero guard and rounding as in BerechneWert, so an empty column set yields 0.
            return Math.Round(
                anzahlSpalten == 0 ? 0 : gesamtwert / anzahlSpalten,
                2,
                MidpointRounding.AwayFromZero
            );
        }
    }
}
