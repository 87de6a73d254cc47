using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tZahlung.
    /// </summary>
    public class cylatroZahlungList : cylatroObjectList<cylatroZahlung>
    {
        /// <summary>Die Zahlungen auf den Auftrag, nach Datum.</summary>
        public static cylatroZahlungList FindByBestellung(cylatroBestellung oBestellung)
        {
            var lZahlungen = new cylatroZahlungList();
            lZahlungen.fillListFromDB("SELECT * FROM tZahlung WHERE kBestellung = @kBestellung ORDER BY dDatum, kZahlung", true,
                new pelriTix("@kBestellung", oBestellung.kBestellung));
            return lZahlungen;
        }

        /// <summary>Die Zahlungen auf die Gutschrift, nach Datum.</summary>
        public static cylatroZahlungList FindByGutschrift(int kGutschrift)
        {
            var lZahlungen = new cylatroZahlungList();
            lZahlungen.fillListFromDB("SELECT * FROM tZahlung WHERE kGutschrift = @kGutschrift ORDER BY dDatum, kZahlung", true,
                new pelriTix("@kGutschrift", kGutschrift));
            return lZahlungen;
        }

        /// <summary>Die Zahlungen auf den Auftrag (Verkauf.tAuftrag, in tZahlung.kBestellung), nach Datum.</summary>
        public static cylatroZahlungList FindByAuftrag(int kAuftrag)
        {
            var lZahlungen = new cylatroZahlungList();
            lZahlungen.fillListFromDB("SELECT * FROM tZahlung WHERE kBestellung = @kBestellung ORDER BY dDatum, kZahlung", true,
                new pelriTix("@kBestellung", kAuftrag));
            return lZahlungen;
        }

        /// <summary>Die Zahlungen mit den Schlüsseln auf den Auftrag (tZahlung.kBestellung); ohne Schlüssel keine.</summary>
        public static cylatroZahlungList FindByZahlungenAndAuftragId(IEnumerable<int> zahlungIds, int kAuftrag)
        {
            var lZahlungen = new cylatroZahlungList();
            var aParameter = zahlungIds.Distinct().Select((kZahlung, i) => new pelriTix("@k" + i, kZahlung)).ToList();
            if (aParameter.Count > 0)
            {
                string cIn = string.Join(", ", aParameter.Select(oParameter => oParameter.ParameterName));
                aParameter.Add(new pelriTix("@kBestellung", kAuftrag));
                lZahlungen.fillListFromDB("SELECT * FROM tZahlung WHERE kZahlung IN (" + cIn + ") AND kBestellung = @kBestellung", true, aParameter.ToArray());
            }
            return lZahlungen;
        }

        /// <summary>Die Zahlungen, denen der Umsatz zugewiesen ist, nach Datum.</summary>
        public static cylatroZahlungList FindByZahlungsabgleichUmsatz(int kZahlungsabgleichUmsatz)
        {
            var lZahlungen = new cylatroZahlungList();
            lZahlungen.fillListFromDB("SELECT * FROM tZahlung WHERE kZahlungsabgleichUmsatz = @kZahlungsabgleichUmsatz ORDER BY dDatum, kZahlung", true,
                new pelriTix("@kZahlungsabgleichUmsatz", kZahlungsabgleichUmsatz));
            return lZahlungen;
        }

        /// <summary>Löscht die Datensätze mit den Schlüsseln <paramref name="kZahlungen"/> (keine, wenn die Aufzählung leer ist).</summary>
        public static int DeleteBy(IEnumerable<int> kZahlungen)
        {
            var aParameter = kZahlungen.Distinct().Select((k, i) => new pelriTix("@k" + i, k)).ToArray();
            if (aParameter.Length == 0)
                return 0;
            return DB.executeCommandSQL("DELETE FROM tZahlung WHERE kZahlung IN (" + string.Join(", ", aParameter.Select(p => p.Name)) + ")", aParameter);
        }
    }
}
