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
    }
}
