/*
 * Loads tZahlungsabgleichAusgang rows by payment or incoming invoice, each as one parameterised
 * query, and deletes rows by a set of keys. The delete builds one numbered parameter per distinct
 * key and joins their names into an IN list, so the key values never enter the SQL text.
 */
using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tZahlungsabgleichAusgang.
    /// </summary>
    public class cylatroZahlungsabgleichausgangList : cylatroObjectList<cylatroZahlungsabgleichausgang>
    {
        /// <summary>Die Auszahlungen der Zahlung <paramref name="kZahlungAusgang"/>.</summary>
        public static cylatroZahlungsabgleichausgangList FindByZahlungAusgang(int kZahlungAusgang)
        {
            var lAusgaenge = new cylatroZahlungsabgleichausgangList();
            lAusgaenge.fillListFromDB("SELECT * FROM dbo.tZahlungsabgleichAusgang WHERE kZahlungAusgang = @kZahlungAusgang", true,
                new pelriTix("@kZahlungAusgang", kZahlungAusgang));
            return lAusgaenge;
        }

        /// <summary>Die Auszahlungen auf die Eingangsrechnung <paramref name="kEingangsrechnung"/>.</summary>
        public static cylatroZahlungsabgleichausgangList FindByEingangsrechnung(int kEingangsrechnung)
        {
            var lAusgaenge = new cylatroZahlungsabgleichausgangList();
            lAusgaenge.fillListFromDB("SELECT * FROM dbo.tZahlungsabgleichAusgang WHERE kEingangsrechnung = @kEingangsrechnung", true,
                new pelriTix("@kEingangsrechnung", kEingangsrechnung));
            return lAusgaenge;
        }

        /// <summary>Löscht die Datensätze mit den Schlüsseln <paramref name="kZahlungsabgleichAusgaenge"/> (keine, wenn die Aufzählung leer ist).</summary>
        public static int DeleteBy(IEnumerable<int> kZahlungsabgleichAusgaenge)
        {
            // Distinct runs before numbering: keys 7, 7, 9 become @k0 = 7 and @k1 = 9.
            var aParameter = kZahlungsabgleichAusgaenge.Distinct().Select((k, i) => new pelriTix("@k" + i, k)).ToArray();
            // An empty set returns 0 without a query, since IN () with no values is not valid SQL.
            if (aParameter.Length == 0)
                return 0;
            // Returns whatever executeCommandSQL returns for the single DELETE over all given
            // keys.
            return DB.executeCommandSQL("DELETE FROM dbo.tZahlungsabgleichAusgang WHERE kZahlungsabgleichAusgang IN (" + string.Join(", ", aParameter.Select(p => p.Name)) + ")", aParameter);
        }
    }
}
