using CYLATRO.Ausgabe.Vorlagensets;

namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>
    /// A template of a template set: the List &amp; Label project it prints with, and what it does when printing, mailing,
    /// saving, exporting and writing ZUGFeRD data; the filters choose it among the set's templates of its kind by the
    /// business object's company, language, customer group, platform, warehouse, supplier, shipping method and
    /// dunning level (none set: every object).
    /// </summary>
    public interface IVorlage : IVorlageMetadata
    {
        Vorlagentypen Vorlagentyp { get; }

        Vorlagensettyp Vorlagensettyp { get; }

        /// <summary>The template set it belongs to.</summary>
        int VorlagensetId { get; set; }

        int? FirmaId { get; set; }

        int? SpracheId { get; set; }

        int? KundengruppeId { get; set; }

        int? PlattformId { get; set; }

        int? WarenlagerId { get; set; }

        int? LieferantId { get; set; }

        int? VersandartId { get; set; }

        string Mahnstufe { get; set; }

        VorlageDrucken Drucken { get; }

        VorlageMailen Mailen { get; }

        VorlageSpeichern Speichern { get; }

        VorlageExportieren Exportieren { get; }

        VorlageZugferd Zugferd { get; }

        /// <summary>Points each way of output that has no project of its own at the template's project.</summary>
        void UpdateDescriptors();
    }
}
