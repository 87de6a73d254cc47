/*
 * Describes a template for storage as JSON. Vorlagensettyp is derived from VorlagensettypId and is
 * not written. Each of the four ways of output can name its own project. UpdateDescriptors lets
 * Mailen, Speichern and Exportieren fall back to Drucken's project.
 */
using System;
using CYLATRO.Ausgabe.Vorlagensets;
using Newtonsoft.Json;

namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>
    /// A template as the template repository stores it (its descriptor, written as JSON).
    /// </summary>
    public sealed class Vorlage : VorlageMetadata, IVorlage
    {
        /// <summary>
        /// Used when reading JSON; the ways of output start as new empty objects.
        /// </summary>
        public Vorlage()
        {
        }

        /// <summary>A new template of the kind for a type of template sets, printing with the project.</summary>
        public Vorlage(string name, Vorlagentypen vorlagentyp, Vorlagensettyp vorlagensettyp, VorlageListLabel listLabel)
        {
            // Every template made with this constructor gets a new id.
            UniqueId = Guid.NewGuid();
            Name = name;
            Vorlagentyp = vorlagentyp;
            VorlagensettypId = vorlagensettyp.Id;
            Drucken.ListLabel = listLabel;
            Geaendert = DateTime.Now;
            UpdateDescriptors();
        }

        public Vorlagentypen Vorlagentyp { get; set; }

        [JsonIgnore]
        public Vorlagensettyp Vorlagensettyp => (Vorlagensettyp)VorlagensettypId;

        public int VorlagensetId { get; set; }

        public int? FirmaId { get; set; }

        public int? SpracheId { get; set; }

        public int? KundengruppeId { get; set; }

        public int? PlattformId { get; set; }

        public int? WarenlagerId { get; set; }

        public int? LieferantId { get; set; }

        public int? VersandartId { get; set; }

        public string Mahnstufe { get; set; }

        public VorlageDrucken Drucken { get; set; } = new VorlageDrucken();

        public VorlageMailen Mailen { get; set; } = new VorlageMailen();

        public VorlageSpeichern Speichern { get; set; } = new VorlageSpeichern();

        public VorlageExportieren Exportieren { get; set; } = new VorlageExportieren();

        public VorlageZugferd Zugferd { get; set; } = new VorlageZugferd();

        public void UpdateDescriptors()
        {
            // ??= fills only a way of output without a project, so a project of its own is kept;
            // Vlg3UpdateService calls this before saving each template again.
            Mailen.ListLabel ??= Drucken.ListLabel;
            Speichern.ListLabel ??= Drucken.ListLabel;
            Exportieren.ListLabel ??= Drucken.ListLabel;
        }
    }
}
