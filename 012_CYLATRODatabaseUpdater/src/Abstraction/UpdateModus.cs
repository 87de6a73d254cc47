namespace CYLATRO.Database.Update.Abstraction
{
    /// <summary>
    /// Wie ein Update läuft.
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
    }
}
