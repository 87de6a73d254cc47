namespace melveFen.Forms.WawiSettings
{
    using System;
    using System.Globalization;

    public partial class VersanddatenImport
    {
        /// <summary>
        /// Liest das Versanddatum einer Zeile im Format der Vorlage (<paramref name="cDateFormat"/>; leer: wie die Einstellungen des
        /// Rechners es schreiben, so wie der Import ohne Datumsspalte das heutige Datum einsetzt). Falsch, wenn es kein Datum ist.
        /// </summary>
        private bool CheckDateString(string cDatum, string cDateFormat, out DateTime dDatum)
        {
            dDatum = DateTime.MinValue;
            if (string.IsNullOrEmpty(cDatum))
            {
                return false;
            }
            if (string.IsNullOrEmpty(cDateFormat))
            {
                return DateTime.TryParse(cDatum.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.None, out dDatum);
            }
            return DateTime.TryParseExact(cDatum.Trim(), cDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dDatum);
        }
    }
}
