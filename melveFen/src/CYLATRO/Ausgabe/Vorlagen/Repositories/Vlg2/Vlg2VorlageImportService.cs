/*
 * Builds a template of this program from template data of the format 2. Import first hands the
 * data's project bytes to the ListLabelRepositoryImporter, together with fresh metadata (a new id,
 * origin Import). It then wraps the returned string in a VorlageListLabel for the new template.
 * Next it copies the filter ids and the mail settings onto the template. Feld turns each mail
 * address or subject into a placeholder that names the business object's field holding it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.ListAndLabel;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg2
{
    /// <summary>
    /// Converts a template of the format 2 into one of this program: its project goes into the repository (as
    /// imported), its filters and mail settings into the template; the mail's addresses name the business object's
    /// fields that hold them.
    /// </summary>
    public sealed class Vlg2VorlageImportService
    {
        /// <summary>
        /// Receives the project of each template imported; the string it returns becomes the
        /// template's project.
        /// </summary>
        private readonly ListLabelRepositoryImporter _importer;

        public Vlg2VorlageImportService(ListLabelRepositoryImporter importer)
        {
            _importer = importer;
        }

        /// <param name="expectedParams">The fields of the business object that hold its standard values.</param>
        public IVorlage Import(Vlg2VorlageData vorlageData, IDictionary<AusgabeStandardParameter, string> expectedParams)
        {
            // A new Guid on every call, and Geaendert is the local time of the import.
            var metadata = new VorlageMetadata { UniqueId = Guid.NewGuid(), Name = vorlageData.Name, Origin = VorlageOrigin.Import, Geaendert = DateTime.Now };
            string projekt = _importer.ImportProject(vorlageData.Name, metadata, vorlageData.Vorlagensettyp, vorlageData.Data);

            // The constructor gives the template its own new UniqueId and puts the project on
            // Drucken, then UpdateDescriptors gives Mailen, Speichern and Exportieren the same
            // project wherever they have none.
            var vorlage = new Vorlage(vorlageData.Name, vorlageData.Vorlagentyp, vorlageData.Vorlagensettyp, new VorlageListLabel(projekt))
            {
                Origin = VorlageOrigin.Import,
                FirmaId = vorlageData.FirmaId,
                SpracheId = vorlageData.SpracheId,
                KundengruppeId = vorlageData.KundengruppeId,
                LieferantId = vorlageData.LieferantId,
                PlattformId = vorlageData.PlattformId,
                WarenlagerId = vorlageData.WarenlagerId,
                Mahnstufe = vorlageData.Mahnstufe
            };
            vorlage.Mailen.Bcc = vorlageData.Bcc;
            vorlage.Mailen.Signatur = vorlageData.Signatur;
            // Where expectedParams lacks a parameter, Feld returns null, so that address stays
            // unset.
            vorlage.Mailen.To = Feld(expectedParams, AusgabeStandardParameter.Empfaenger);
            vorlage.Mailen.Cc = Feld(expectedParams, AusgabeStandardParameter.Kopie);
            vorlage.Mailen.From = Feld(expectedParams, AusgabeStandardParameter.Absender);
            vorlage.Mailen.ReplyTo = Feld(expectedParams, AusgabeStandardParameter.AntwortAn);
            vorlage.Mailen.Template.Subject = Feld(expectedParams, AusgabeStandardParameter.Betreff);
            // Null or empty paths are skipped; Anhänge itself must not be null, since Where throws
            // on a null sequence.
            foreach (string anhang in vorlageData.Anhänge.Where(anhang => !string.IsNullOrEmpty(anhang)))
            {
                vorlage.Mailen.Attachments.Add(new VorlageAnhangFromFile(anhang));
            }

            return vorlage;
        }

        private static string Feld(IDictionary<AusgabeStandardParameter, string> expectedParams, AusgabeStandardParameter parameter)
        {
            // Each doubled brace in the interpolated string gives one literal brace, so the field
            // Kunde.Mail becomes "{{ Kunde.Mail }}"; a null map or a missing key gives null.
            return expectedParams != null && expectedParams.TryGetValue(parameter, out string feld) ? $"{{{{ {feld} }}}}" : null;
        }
    }
}
