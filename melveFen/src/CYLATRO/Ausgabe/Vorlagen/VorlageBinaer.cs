/*
 * Describes a binary item stored as JSON. Data is excluded from the descriptor, because the
 * repository stores the bytes separately and fills Data through GetContent.
 */
using CYLATRO.Ausgabe.Vorlagensets;
using Newtonsoft.Json;

namespace CYLATRO.Ausgabe.Vorlagen
{
    public sealed class VorlageBinaer : VorlageMetadata, IVorlageBinaer
    {
        public VorlageBinaer()
        {
        }

        /// <summary>
        /// Copies the five metadata fields and takes the bytes as given.
        /// </summary>
        public VorlageBinaer(IVorlageMetadata metadata, byte[] data)
        {
            UniqueId = metadata.UniqueId;
            Name = metadata.Name;
            Origin = metadata.Origin;
            VorlagensettypId = metadata.VorlagensettypId;
            Geaendert = metadata.Geaendert;
            Data = data;
        }

        [JsonIgnore]
        public Vorlagensettyp Vorlagensettyp => (Vorlagensettyp)VorlagensettypId;

        [JsonIgnore]
        public byte[] Data { get; set; }
    }
}
