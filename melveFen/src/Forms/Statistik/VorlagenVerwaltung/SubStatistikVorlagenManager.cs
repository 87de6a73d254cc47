using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYLATRO.Statistik.Oeffentlich.ExportImport;
using melveFen.Forms.Statistik.TypStatistiken;
using Newtonsoft.Json;

namespace melveFen.Forms.Statistik.VorlagenVerwaltung
{
    /// <summary>
    /// The last state of a type statistic's templates, kept per statistic for the user: a file in the user's folder
    /// (cylatro-software/Statistik/&lt;statistic&gt;.json), the templates in the order of the tree, each in the template
    /// manager's export form (<see cref="StatistikvorlagenExportImportHandler"/>) under its name. No file says where the
    /// product keeps it (README, the statistics).
    /// </summary>
    public static class SubStatistikVorlagenManager
    {
        private static FileInfo Datei(string subStatistikId) =>
            new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "cylatro-software", "Statistik", subStatistikId + ".json"));

        /// <summary>The templates of the last state, none where none was kept; throws where one cannot be read.</summary>
        public static List<SubStatistikVorlage> LadeVorlagen(string subStatistikId)
        {
            var datei = Datei(subStatistikId);
            if (!datei.Exists)
            {
                return new List<SubStatistikVorlage>();
            }

            return JsonConvert.DeserializeObject<List<string>>(File.ReadAllText(datei.FullName))
                .Select(text =>
                {
                    var vorlage = StatistikvorlagenExportImportHandler.LadeAusMgvVorlage(text);
                    return new SubStatistikVorlage(vorlage, null, vorlage.Name);
                })
                .ToList();
        }

        public static void SichereZustand(string subStatistikId, IEnumerable<SubStatistikVorlage> vorlagen)
        {
            var datei = Datei(subStatistikId);
            datei.Directory.Create();
            File.WriteAllText(datei.FullName, JsonConvert.SerializeObject(
                vorlagen.Select(vorlage => StatistikvorlagenExportImportHandler.ErzeugeExportString(vorlage.Auswertungsvorlage, vorlage.Name, string.Empty)).ToList()));
        }
    }
}
