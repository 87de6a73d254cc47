using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen
{
    /// <summary>
    /// A saved search filter of a user, or of the application when its mode says so.
    /// </summary>
    public class BenutzerSuchfilterDto
    {
        public string Name { get; set; }

        public BenutzerKey BenutzerKey { get; set; }

        public SuchfilterTyp SuchfilterTyp { get; set; }

        public SuchfilterModus Modus { get; set; }

        /// <summary>
        /// The filter's content as stored.
        /// </summary>
        public string Value { get; set; }
    }
}
