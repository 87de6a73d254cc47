namespace prireTec.classes.solsaTec.Verkauf
{
    public partial class cylatroAuftrag
    {
        /// <summary>Die nächste Auftragsnummer aus dem Nummernkreis der Firma (spGetNextNummer).</summary>
        public static string GetBestellnummer(int kFirma)
        {
            return DB.getScalar("EXEC [spGetNextNummer] @cName = @cName, @kFirma = @kFirma, @nNoUpdate = 0",
                new pelriTix("@cName", "Auftrag"), new pelriTix("@kFirma", kFirma));
        }

        /// <summary>Wahr, wenn nichts mehr offen ist (Verkauf.tAuftragEckdaten.fOffenerWert).</summary>
        public bool IstBezahlt => OffenerBetrag <= 0m;
    }
}
