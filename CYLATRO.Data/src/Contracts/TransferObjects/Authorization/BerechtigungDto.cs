using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.TransferObjects.Authorization
{
    /// <summary>
    /// A permission that can be granted to users.
    /// </summary>
    public class BerechtigungDto : IDeepCloneable<BerechtigungDto>
    {
        public BerechtigungKey BerechtigungKey { get; set; }

        public string Name { get; set; }

        public string Beschreibung { get; set; }

        /// <summary>
        /// Keys are immutable, so the copy shares them.
        /// </summary>
        public BerechtigungDto DeepClone()
        {
            return new BerechtigungDto { BerechtigungKey = this.BerechtigungKey, Name = this.Name, Beschreibung = this.Beschreibung };
        }
    }
}
