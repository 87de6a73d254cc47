namespace CYLATRO.Database.Update.Abstraction
{
    /// <summary>
    /// Wie ein Update läuft: welche Datenbank, mit oder ohne Oberfläche, und wer es angestoßen hat.
    /// </summary>
    public class UpdateModus
    {
        /// <summary>
        /// Die Art des Laufs; der Name wird dem Benutzer angezeigt.
        /// </summary>
        public enum Modus
        {
            Simulation,
            Update,
            SilentUnattended,
            NoneUI
        }

        /// <summary>Das Update einer Mandantendatenbank aus dem Update-Dialog.</summary>
        public static UpdateModus Default => new UpdateModus();

        /// <summary>Das Update der Datenbank eines Kunden ohne Oberfläche.</summary>
        public static UpdateModus WawiCustomerDbSilent => new UpdateModus { Db = UpdateDb.Customer, Mode = UpdateMode.Silent };

        public UpdateDb Db { get; set; } = UpdateDb.Mandant;

        public UpdateMode Mode { get; set; } = UpdateMode.Interactive;

        public UpdateCaller Caller { get; set; } = UpdateCaller.NotSelected;
    }
}
