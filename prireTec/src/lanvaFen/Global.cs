namespace lanvaFen
{
    /// <summary>
    /// Gemeinsame Hilfen der Filterdialoge.
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Der Anzeigename eines Filter-Operators nach seinem Code (die Codes, die talteNor.cylatroFilter in SQL übersetzt:
        /// 1x/3x Ja/Nein, 2x Zahl, 4x Datum, 5x Text); ein unbekannter Code wird selbst zurückgegeben.
        /// </summary>
        public static string getOperatorName(string cCode)
        {
            switch (cCode)
            {
                case "10":
                case "30":
                    return "Ja";
                case "11":
                case "31":
                    return "Nein";
                case "20":
                    return "kleiner als";
                case "21":
                case "42":
                    return "gleich";
                case "22":
                    return "größer als";
                case "40":
                    return "nach dem";
                case "41":
                    return "vor dem";
                case "50":
                    return "beginnt mit";
                case "51":
                    return "endet mit";
                case "52":
                    return "enthält";
                case "53":
                    return "ist genau";
                case "54":
                    return "ist leer";
                case "55":
                    return "ist nicht leer";
                case "56":
                    return "beginnt nicht mit";
                case "57":
                    return "endet nicht mit";
                case "58":
                    return "enthält nicht";
                case "59":
                    return "ist nicht genau";
                default:
                    return cCode;
            }
        }
    }
}
