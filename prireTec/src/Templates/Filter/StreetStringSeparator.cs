using System.Text.RegularExpressions;

namespace prireTec.Templates.Filter
{
    /// <summary>
    /// Trennt die Hausnummer von einer Straßenangabe, ob sie vor oder hinter dem Straßennamen steht.
    /// </summary>
    public class StreetStringSeparator : IStreetStringSeparator
    {
        /// <summary>
        /// Hausnummer vor dem Straßennamen: alle Zahlen am Anfang ("42", "42A", "42-45", "42 - 45"); eine Ordnungszahl ("2. Roger Weg") ist keine.
        /// </summary>
        private static readonly Regex HausnummerVorne = new Regex(@"^(?<number>\d+(?![.\d])[A-Za-z]?(?:[\s-]+\d+[A-Za-z]?)*)\b\s*(?<street>.*)$");

        /// <summary>
        /// Hausnummer hinter dem Straßennamen: "42", "42-45", "42 - 45", "42 A", "42A" (auch mit einer römischen Zahl davor: "II 42A") oder eine römische Zahl allein.
        /// </summary>
        private static readonly Regex HausnummerHinten = new Regex(@"^(?<street>.*?\S)\s+(?<number>\d+(?:\s*-\s*\d+)?|\d+\s[A-Za-z]|(?:[IVX]+\s+)?\d+[A-Za-z]|[IVX]+)$");

        /// <summary>
        /// Eine Zahl im Straßennamen, die keine Ordnungszahl ist, mit den Buchstaben daran ("KlGV 150 Pz", "164er Ring").
        /// </summary>
        private static readonly Regex ZahlImNamen = new Regex(@"\d+(?![.\d])[A-Za-z]*");

        public bool TrySeparate(string value, out string street, out string houseNumber)
        {
            street = value?.Trim() ?? string.Empty;
            houseNumber = null;

            // Ein Schrägstrich verbindet Teile einer Angabe (Wetschow/Ausbau): dann zählt nur eine Hausnummer am Ende.
            bool mitSchraegstrich = street.Contains("/");

            foreach (var regex in mitSchraegstrich ? new[] { HausnummerHinten } : new[] { HausnummerVorne, HausnummerHinten })
            {
                var match = regex.Match(street);
                if (match.Success && !string.IsNullOrWhiteSpace(match.Groups["street"].Value))
                {
                    houseNumber = match.Groups["number"].Value;
                    street = match.Groups["street"].Value.Trim();
                    return true;
                }
            }

            var zahl = mitSchraegstrich ? Match.Empty : ZahlImNamen.Match(street);
            var rest = zahl.Success ? (street.Substring(0, zahl.Index) + street.Substring(zahl.Index + zahl.Length)).Trim() : string.Empty;
            if (rest.Length == 0)
            {
                // Eine Angabe, die nur aus der Hausnummer besteht, bleibt der Straßenname.
                return false;
            }

            houseNumber = zahl.Value;
            street = rest;
            return true;
        }
    }
}
