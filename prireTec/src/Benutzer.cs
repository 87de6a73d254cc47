using System;
using cyteVo;

namespace prireTec
{
    /// <summary>
    /// Die Sitzung dieses Programms als angemeldeter Benutzer: Rechner, Kennung und die Anmeldung in tBenutzerAktiv, nach der sich
    /// die belegten Lizenzen zählen.
    /// </summary>
    public static class Benutzer
    {
        /// <summary>Name dieses Rechners.</summary>
        public static string Hostname => Environment.MachineName;

        /// <summary>Schlüssel des angemeldeten Benutzers.</summary>
        public static int Id => DB.kAngemeldeterBenutzer;

        /// <summary>Kennung dieses Programmlaufs.</summary>
        public static string UniqueId { get; } = Guid.NewGuid().ToString();

        /// <summary>
        /// Meldet die Sitzung als aktiv (neu oder erneut); <paramref name="bZaehlt"/> sagt, ob sie eine Lizenz belegt.
        /// </summary>
        public static bool keepAlive(int kWarenlager, Applikation eApplikation, int kBenutzer, string cSessionId, bool bZaehlt)
        {
            DB.executeCommandSQL(
                "UPDATE tBenutzerAktiv SET kBenutzer = @kBenutzer, kWarenlager = @kWarenlager, cHostname = @cHostname, nZaehlt = @nZaehlt, dLetzteAktivitaet = GETDATE() " +
                "WHERE cSessionId = @cSessionId AND nApplikation = @nApplikation; " +
                "IF @@ROWCOUNT = 0 INSERT INTO tBenutzerAktiv (cSessionId, nApplikation, kBenutzer, kWarenlager, cHostname, nZaehlt, dLetzteAktivitaet) " +
                "VALUES (@cSessionId, @nApplikation, @kBenutzer, @kWarenlager, @cHostname, @nZaehlt, GETDATE())",
                new pelriTix("@cSessionId", cSessionId), new pelriTix("@nApplikation", (int)eApplikation), new pelriTix("@kBenutzer", kBenutzer),
                new pelriTix("@kWarenlager", kWarenlager), new pelriTix("@cHostname", Hostname), new pelriTix("@nZaehlt", bZaehlt));
            return true;
        }

        /// <summary>Meldet die Sitzung ab: sie belegt keine Lizenz mehr.</summary>
        public static void logOff(Applikation eApplikation, string cSessionId)
        {
            DB.executeCommandSQL("DELETE FROM tBenutzerAktiv WHERE cSessionId = @cSessionId AND nApplikation = @nApplikation",
                new pelriTix("@cSessionId", cSessionId), new pelriTix("@nApplikation", (int)eApplikation));
        }

        /// <summary>Meldet alle Sitzungen des angemeldeten Benutzers in der Anwendung ab (auch an anderen Rechnern).</summary>
        public static void logOffAllFromThisBenutzer(Applikation eApplikation)
        {
            DB.executeCommandSQL("DELETE FROM tBenutzerAktiv WHERE kBenutzer = @kBenutzer AND nApplikation = @nApplikation",
                new pelriTix("@kBenutzer", DB.kAngemeldeterBenutzer), new pelriTix("@nApplikation", (int)eApplikation));
        }
    }
}
