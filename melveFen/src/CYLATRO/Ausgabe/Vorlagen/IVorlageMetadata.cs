using System;

namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>
    /// What the template repository keeps of each of its items (a template, a building block, an attachment, a List &amp;
    /// Label project): its identity, name, origin and type of template set, and when it was changed last.
    /// </summary>
    public interface IVorlageMetadata
    {
        Guid UniqueId { get; }

        string Name { get; set; }

        VorlageOrigin Origin { get; }

        /// <summary>The number of the type of template sets the item belongs to.</summary>
        int VorlagensettypId { get; set; }

        DateTime Geaendert { get; }

        /// <summary>Marks the item as changed now.</summary>
        void Touch();
    }
}
