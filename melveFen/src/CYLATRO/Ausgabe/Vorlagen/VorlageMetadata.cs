using System;
using CYLATRO.Ausgabe.Vorlagensets;

namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>
    /// The metadata of an item of the template repository.
    /// </summary>
    public class VorlageMetadata : IVorlageMetadata
    {
        public Guid UniqueId { get; set; }

        public string Name { get; set; }

        public VorlageOrigin Origin { get; set; }

        public int VorlagensettypId { get; set; }

        public DateTime Geaendert { get; set; }

        public void Touch()
        {
            Geaendert = DateTime.Now;
        }

        /// <summary>The metadata of a new building block.</summary>
        public static IVorlageMetadata CreateNewBaustein(string name)
        {
            return new VorlageMetadata { UniqueId = Guid.NewGuid(), Name = name, Geaendert = DateTime.Now };
        }

        /// <summary>The metadata of a new attachment of the templates of a type.</summary>
        public static IVorlageMetadata CreateNewAttachment(Guid uniqueId, string name, Vorlagensettyp vorlagensettyp)
        {
            return new VorlageMetadata { UniqueId = uniqueId, Name = name, VorlagensettypId = vorlagensettyp?.Id ?? 0, Geaendert = DateTime.Now };
        }
    }
}
