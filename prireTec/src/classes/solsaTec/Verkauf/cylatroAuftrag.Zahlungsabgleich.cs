using System;
using System.Data;

namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>Die Kennzahlen des Auftrags, mit denen der Zahlungsabgleich einen Umsatz zuweist.</summary>
    public partial class cylatroAuftrag
    {
        /// <summary>Was vom Auftrag noch offen ist (Verkauf.tAuftragEckdaten.fOffenerWert).</summary>
        public decimal OffenerBetrag => Eckdatum("fOffenerWert");

        /// <summary>Der Bruttowert des Auftrags (Verkauf.tAuftragEckdaten.fWertBrutto).</summary>
        public decimal Gesamtbetrag => Eckdatum("fWertBrutto");

        /// <summary>Der Skontowert, den der Auftrag von seiner Zahlungsart übernahm (<see cref="fSkonto"/>).</summary>
        public decimal Skontowert => fSkonto;

        private decimal Eckdatum(string cSpalte)
        {
            DataRow oRow = DB.getSingleDataRow("SELECT fOffenerWert, fWertBrutto FROM Verkauf.tAuftragEckdaten WHERE kAuftrag = @kAuftrag",
                new pelriTix("@kAuftrag", kAuftrag));
            return oRow == null || oRow.IsNull(cSpalte) ? 0m : Convert.ToDecimal(oRow[cSpalte]);
        }
    }
}
