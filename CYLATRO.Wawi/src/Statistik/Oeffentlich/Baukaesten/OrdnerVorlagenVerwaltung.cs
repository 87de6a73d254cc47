using System.Collections.Generic;
using prireTec;
using prireTec.classes.solsaTec;

namespace CYLATRO.Statistik.Oeffentlich.Baukaesten
{
    /// <summary>
    /// Which folder a template of the statistics is kept in: the folder's key in the template's row of
    /// dbo.tStatistikvorlagenserialisierung (kStatistikBenutzerordner, 0 for none), so a template is in one folder at most
    /// (README: the statistics engine).
    /// </summary>
    public sealed class OrdnerVorlagenVerwaltung
    {
        public static OrdnerVorlagenVerwaltung Instance { get; } = new OrdnerVorlagenVerwaltung();

        /// <summary>The template's folder assignment: its kept row when it is in a folder, none when it is not.</summary>
        public List<cylatroStatistikvorlagenserialisierung> GetZuordnungenByVorlagenId(int kStatistikvorlagenserialisierung)
        {
            var vorlage = EigeneVorlagenVerwaltung.Instance.GetVorlageById(kStatistikvorlagenserialisierung);
            return vorlage == null || vorlage.kStatistikBenutzerordner == 0
                ? new List<cylatroStatistikvorlagenserialisierung>()
                : new List<cylatroStatistikvorlagenserialisierung> { vorlage };
        }

        /// <summary>Takes the templates out of their folders.</summary>
        public void Delete(List<cylatroStatistikvorlagenserialisierung> zuordnungen)
        {
            foreach (var zuordnung in zuordnungen)
            {
                Save(0, zuordnung.kStatistikvorlagenserialisierung);
            }
        }

        /// <summary>Puts the template into the folder.</summary>
        public void Save(int kStatistikBenutzerordner, int kStatistikvorlagenserialisierung)
        {
            DB.executeCommandSQL(
                "UPDATE dbo.tStatistikvorlagenserialisierung SET kStatistikBenutzerordner = @kStatistikBenutzerordner WHERE kStatistikvorlagenserialisierung = @kStatistikvorlagenserialisierung",
                new pelriTix("@kStatistikBenutzerordner", kStatistikBenutzerordner),
                new pelriTix("@kStatistikvorlagenserialisierung", kStatistikvorlagenserialisierung));
        }
    }
}
