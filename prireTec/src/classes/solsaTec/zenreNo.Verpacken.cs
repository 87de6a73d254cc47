namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Fehler, die die Verpack-Prozeduren des WMS ins Protokoll schreiben.
    /// </summary>
    public partial class zenreNo
    {
        /// <summary>Der Text des letzten Protokolleintrags des angemeldeten Benutzers aus der letzten Stunde, der spWMSVerpackeEazyshipping nennt; sonst leer.</summary>
        public static string GetLastDBErrorFromEazyshipping()
        {
            return LetzterFehlerVon("spWMSVerpackeEazyshipping");
        }

        /// <summary>Wie <see cref="GetLastDBErrorFromEazyshipping"/> für spWMSVerpackeBox.</summary>
        public static string GetLastDBErrorFromBoxenPack()
        {
            return LetzterFehlerVon("spWMSVerpackeBox");
        }

        private static string LetzterFehlerVon(string cProzedur)
        {
            return DB.getScalar("SELECT TOP 1 cLog FROM tLog WHERE kBenutzer = @kBenutzer AND dDatum >= DATEADD(HOUR, -1, GETDATE()) " +
                "AND cLog LIKE '%' + @cProzedur + '%' ORDER BY kLog DESC", new pelriTix("@kBenutzer", DB.kAngemeldeterBenutzer),
                new pelriTix("@cProzedur", cProzedur)) ?? "";
        }
    }
}
