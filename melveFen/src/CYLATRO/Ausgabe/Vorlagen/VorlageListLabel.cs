using System;

namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>
    /// A List &amp; Label project that a template prints with, kept in the template repository under its id.
    /// </summary>
    public sealed class VorlageListLabel
    {
        public VorlageListLabel()
        {
        }

        /// <param name="projectName">The project's name as List &amp; Label's repository knows it: its id.</param>
        public VorlageListLabel(string projectName)
        {
            UniqueId = Guid.Parse(projectName);
        }

        public Guid UniqueId { get; set; }
    }
}
