/*
 * Reads and deletes rows of dbo.tZahlungsabgleichUmsatz with parameterized SQL. Each finder
 * creates an empty list, fills it from one query and returns it, so when nothing matches the
 * caller gets an empty list, not null. The methods that take a set of keys turn it into numbered
 * parameters and build an IN list from their names. The query for the latest turnover joins
 * tZahlungsabgleichKonto, because module and account identification are account columns, not
 * turnover columns.
 */
using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tZahlungsabgleichUmsatz.
    /// </summary>
    public class cylatroZahlungsabgleichumsatzList : cylatroObjectList<cylatroZahlungsabgleichumsatz>
    {
        /// <summary>Der Umsatz <paramref name="kZahlungsabgleichUmsatz"/> (keiner, wenn es ihn nicht gibt).</summary>
        public static cylatroZahlungsabgleichumsatzList FindByZahlungsabgleichUmsatz(int kZahlungsabgleichUmsatz)
        {
            var lUmsaetze = new cylatroZahlungsabgleichumsatzList();
            lUmsaetze.fillListFromDB("SELECT * FROM dbo.tZahlungsabgleichUmsatz WHERE kZahlungsabgleichUmsatz = @kZahlungsabgleichUmsatz", true,
                new pelriTix("@kZahlungsabgleichUmsatz", kZahlungsabgleichUmsatz));
            return lUmsaetze;
        }

        /// <summary>Die Umsätze der Module <paramref name="kZahlungsabgleichModule"/>.</summary>
        public static cylatroZahlungsabgleichumsatzList FindByZahlungsabgleichModul(IEnumerable<int> kZahlungsabgleichModule)
        {
            var lUmsaetze = new cylatroZahlungsabgleichumsatzList();
            // Distinct gives each key a single parameter, and names follow position: keys {5, 5,
            // 9} give @k0 = 5 and @k1 = 9, and the clause becomes "IN (@k0, @k1)".
            var aParameter = kZahlungsabgleichModule.Distinct().Select((k, i) => new pelriTix("@k" + i, k)).ToArray();
            // An empty IN list is not valid SQL, so with no keys the empty list is returned
            // without a query.
            if (aParameter.Length == 0)
                return lUmsaetze;
            lUmsaetze.fillListFromDB("SELECT * FROM dbo.tZahlungsabgleichUmsatz WHERE kZahlungsabgleichModul IN (" + string.Join(", ", aParameter.Select(p => p.Name)) + ")", true, aParameter);
            return lUmsaetze;
        }

        /// <summary>
        /// Der zuletzt gebuchte Umsatz des Kontos <paramref name="cKontoIdentifikation"/> im Modul <paramref name="kZahlungsabgleichModul"/>
        /// (keiner, wenn das Konto noch keinen hat).
        /// </summary>
        public static cylatroZahlungsabgleichumsatzList FindLastUmsatzByModulAndKontoidentifikation(int kZahlungsabgleichModul, string cKontoIdentifikation)
        {
            var lUmsaetze = new cylatroZahlungsabgleichumsatzList();
            // TOP 1 with dBuchungsdatum DESC picks a row with the latest booking date; if several
            // rows share that date, the query does not fix which one comes back.
            lUmsaetze.fillListFromDB("SELECT TOP 1 tZahlungsabgleichUmsatz.* FROM dbo.tZahlungsabgleichUmsatz"
                + " JOIN dbo.tZahlungsabgleichKonto ON tZahlungsabgleichKonto.kZahlungsabgleichKonto = tZahlungsabgleichUmsatz.kZahlungsabgleichKonto"
                + " WHERE tZahlungsabgleichKonto.kZahlungsabgleichModul = @kZahlungsabgleichModul AND tZahlungsabgleichKonto.cKontoIdentifikation = @cKontoIdentifikation"
                + " ORDER BY tZahlungsabgleichUmsatz.dBuchungsdatum DESC", true,
                new pelriTix("@kZahlungsabgleichModul", kZahlungsabgleichModul), new pelriTix("@cKontoIdentifikation", cKontoIdentifikation));
            return lUmsaetze;
        }

        /// <summary>Löscht die Umsätze <paramref name="kZahlungsabgleichUmsaetze"/>; die Zahl der gelöschten.</summary>
        public static int DeleteUmsaetze(IEnumerable<int> kZahlungsabgleichUmsaetze)
        {
            // This uses the same numbered-parameter scheme as FindByZahlungsabgleichModul, so
            // duplicate keys collapse into one parameter.
            var aParameter = kZahlungsabgleichUmsaetze.Distinct().Select((k, i) => new pelriTix("@k" + i, k)).ToArray();
            // With no keys nothing is sent to the database and the count is 0.
            if (aParameter.Length == 0)
                return 0;
            return DB.executeCommandSQL("DELETE FROM dbo.tZahlungsabgleichUmsatz WHERE kZahlungsabgleichUmsatz IN (" + string.Join(", ", aParameter.Select(p => p.Name)) + ")", aParameter);
        }
    }
}
