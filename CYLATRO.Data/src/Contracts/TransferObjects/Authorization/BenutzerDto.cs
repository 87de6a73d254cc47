using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.TransferObjects.Authorization
{
    /// <summary>
    /// A user of the Wawi.
    /// </summary>
    public class BenutzerDto : IDeepCloneable<BenutzerDto>
    {
        public BenutzerKey BenutzerKey { get; set; }

        public string BenutzerName { get; set; }

        public string BenutzerDisplayName { get; set; }

        /// <summary>
        /// Keys are immutable, so the copy shares them.
        /// </summary>
        public BenutzerDto DeepClone()
        {
            return new BenutzerDto { BenutzerKey = this.BenutzerKey, BenutzerName = this.BenutzerName, BenutzerDisplayName = this.BenutzerDisplayName };
        }
    }
}
