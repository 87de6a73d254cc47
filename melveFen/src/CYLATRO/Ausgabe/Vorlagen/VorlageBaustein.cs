/*
 * Describes a building block for storage as JSON. Its optional ListLabel project is copied and
 * deleted together with the block by Vlg3VorlageRepository. Vorlagensettyp is derived from
 * VorlagensettypId and is not written.
 */
using System;
using CYLATRO.Ausgabe.Vorlagensets;
using Newtonsoft.Json;

namespace CYLATRO.Ausgabe.Vorlagen
{
    public sealed class VorlageBaustein : VorlageMetadata, IVorlageBaustein
    {
        public VorlageBaustein()
        {
        }

        /// <summary>A new building block of the project.</summary>
        public VorlageBaustein(VorlageListLabel listLabel, string name)
        {
            UniqueId = Guid.NewGuid();
            ListLabel = listLabel;
            Name = name;
            Geaendert = DateTime.Now;
        }

        [JsonIgnore]
        public Vorlagensettyp Vorlagensettyp => (Vorlagensettyp)VorlagensettypId;

        public VorlageListLabel ListLabel { get; set; }
    }
}
