/*
 * Builds a StatistikChartVorlage from a flat string dictionary of stored chart settings keyed by
 * StatistikChartFelder names. MigriereWerte looks up eight keys, converts each value it finds with
 * ConvertX (integers) or ConvertY (booleans), and writes it onto the new template's diagram-view
 * or 3D settings. Keys that are absent leave the template's own initial values untouched.
 */
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen.Diagrammtypen;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.Statistik.StatistikChart.Migration
{
    public static class MigriereDiagrammVorlage
    {
        /// <summary>
        /// werte must not be null, since ContainsKey is called on it directly; the dictionary is
        /// only read and a new template is returned on each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StatistikChartVorlage MigriereWerte(Dictionary<string, string> werte)
        {
            StatistikChartVorlage vorlage = new StatistikChartVorlage();

            // An absent key becomes null here, which the checks below treat as keeping the
            // template's value; a present empty string still counts as set.
            string diagrammtypWert = werte.ContainsKey(StatistikChartFelder.Diagrammtyp) ? werte[StatistikChartFelder.Diagrammtyp] : null;
            string dreidimensionalWert = werte.ContainsKey(StatistikChartFelder.Dreidimensional) ? werte[StatistikChartFelder.Dreidimensional] : null;
            string rotationHWert = werte.ContainsKey(StatistikChartFelder.Rotation_H) ? werte[StatistikChartFelder.Rotation_H] : null;
            string rotationVWert = werte.ContainsKey(StatistikChartFelder.Rotation_V) ? werte[StatistikChartFelder.Rotation_V] : null;
            string perspektiveWert = werte.ContainsKey(StatistikChartFelder.Perspektive) ? werte[StatistikChartFelder.Perspektive] : null;
            string tiefenKoordinatenWert = werte.ContainsKey(StatistikChartFelder.Tiefen_Koordinaten) ? werte[StatistikChartFelder.Tiefen_Koordinaten] : null;
            string tiefenGraphWert = werte.ContainsKey(StatistikChartFelder.Tiefen_Graph) ? werte[StatistikChartFelder.Tiefen_Graph] : null;
            string trendlinieWert = werte.ContainsKey(StatistikChartFelder.Trendlinie) ? werte[StatistikChartFelder.Trendlinie] : null;

            if (diagrammtypWert != null)
            {
                BausteinDiagrammTyp typ;
                // An unparseable type value becomes 0 before the lookup, so "abc" searches for
                // type 0; if the number matches no type, Standard is assigned.
                if (!Diagrammtypen.BaukastenDiagrammTypen.TryFindByInt(ConvertX(diagrammtypWert), out typ))
                {
                    typ = Diagrammtypen.BaukastenDiagrammTypen.Standard;
                }
                vorlage.BausteinDiagrammAnsicht.GlobalerDiagrammTyp = typ;
            }
            if (rotationVWert != null)
            {
                var standard = vorlage.DreidimensionaleEinstellungen.RotationVertikalDefault;
                // Only the vertical rotation passes a fallback, so a malformed value such as "x"
                // keeps RotationVertikalDefault, while the numeric fields below fall back to 0.
                vorlage.DreidimensionaleEinstellungen.RotationVertikal = ConvertX(rotationVWert, standard);
            }
            if (dreidimensionalWert != null)
            {
                vorlage.DreidimensionaleEinstellungen.DreidimensionalAktiv = ConvertY(dreidimensionalWert);
            }
            if (rotationHWert != null)
            {
                // A present but unparseable value, e.g. "12.5", sets 0 here because int.TryParse
                // rejects decimals.
                vorlage.DreidimensionaleEinstellungen.RotationHorizontal = ConvertX(rotationHWert);
            }
            if (perspektiveWert != null)
            {
                vorlage.DreidimensionaleEinstellungen.Perspektive = ConvertX(perspektiveWert);
            }
            if (tiefenKoordinatenWert != null)
            {
                vorlage.DreidimensionaleEinstellungen.TiefenKoordinaten = ConvertX(tiefenKoordinatenWert);
            }
            if (tiefenGraphWert != null)
            {
                vorlage.DreidimensionaleEinstellungen.TiefenGraph = ConvertX(tiefenGraphWert);
            }
            if (trendlinieWert != null)
            {
                vorlage.BausteinDiagrammAnsicht.TrendlinieAnzeigen = ConvertY(trendlinieWert);
            }

            return vorlage;
        }

        /// <summary>
        /// bool.TryParse accepts "true" or "false" in any letter case; anything else, such as "1"
        /// or "ja", yields false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ConvertY(string x)
        {
            bool result;
            return bool.TryParse(x, out result) && result;
        }

        /// <summary>
        /// Returns standard (0 unless given) whenever the text is not a valid Int32, including
        /// overflowing input like "99999999999".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ConvertX(string diagrammtypWert, int standard = 0)
        {
            int w;
            if (!int.TryParse(diagrammtypWert, out w))
            {
                return standard;
            }

            return w;
        }
    }
}
