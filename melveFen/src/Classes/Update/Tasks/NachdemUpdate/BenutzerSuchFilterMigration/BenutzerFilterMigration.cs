/*
 * Migrates every stored user search filter to the new value format after an update, but only when
 * the core connector is available. Run loads all filter rows once, writes each raw value to a JSON
 * backup file, converts each row into a DTO whose value has been migrated and re-serialized, and
 * hands the whole batch to the search filter gateway. The backup is written before any conversion,
 * and progress is reported at 20, 40, 60, 80 and 100 out of 100.
 */
namespace melveFen.Classes.Update.Tasks.NachdemUpdate.BenutzerSuchFilterMigration
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen;
    using CYLATRO.Data.DataGateway.Contracts.Benutzer;
    using CYLATRO.Data.DataGateway.Serialization;
    using CYLATRO.Infrastructure.Ioc;
    using CYLATRO.Infrastructure.Services;
    using melveFen.Classes.Update.Interface;
    using melveFen.WawiKern;
    using prireTec.classes.solsaTec;
    using lanvaFen;
    using Newtonsoft.Json;


    public sealed class BenutzerFilterMigration : IPostVersionedUpdateTask
    {
        public int Sort => 1;

        public Version StartVersion => new Version(1, 3, 4, 0);

        public IUpdateProgress Progress { get; private set; }

        /// <summary>
        /// Returns early without assigning Progress, so Progress stays null on that path. No step
        /// catches exceptions, so a failure stops all later steps; backup files already written
        /// stay on disk.
        /// </summary>
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            if (!WawiCoreConnector.IsAvailable)
            {
                return;
            }

            this.Progress = updateProgress;
            this.Progress.Titel = Texte.t("Migration der Benutzersuchfilter");
            this.Progress.SetProgress(20d, Texte.t("Benutzersuchfilter aus der Datenbank laden"), 100d);
            // The list is built once so that the backup and the migration work on the same rows.
            var benutzerSuchFilter = this.GetBenutzerSuchfilter().ToList();
            this.Progress.SetProgress(40d, Texte.t("Benutzersuchfilter serverseitig sichern"), 100d);
            this.SaveLegacyBackup(benutzerSuchFilter);
            this.Progress.SetProgress(60d, Texte.t("Benutzersuchfilter aus der Datenbank migrieren"), 100d);
            var updateBenutzerSucheFilterToSave = this.MigrateFilter(benutzerSuchFilter);
            this.Progress.SetProgress(80d, Texte.t("Migrierte Benutzersuchfilter in die Datenbank speichern"), 100d);
            this.SaveBenutzerSucheFilter(updateBenutzerSucheFilterToSave);
            this.Progress.SetProgress(100d, Texte.t("Migration erfolgreich abgeschlossen."), 100d);
        }

        private void SaveBenutzerSucheFilter(IEnumerable<BenutzerSucheFilterDto> filterToSave)
        {
            // The gateway is resolved on each call and receives the whole batch in one update
            // call.
            var postVersionUpdateDalManager = WawiCoreConnector.InstanceResolver.GetInstance<IBenutzerSuchfilterDataGateway>();
            postVersionUpdateDalManager.UpdateBenutzerFilter(filterToSave);
        }

        /// <summary>
        /// Produces exactly one DTO per row, in input order, and an empty list for empty input. One
        /// migrator instance is reused for all rows. Keys, name, mode and type are copied
        /// unchanged; only cValue goes through Migrate and then Serialize.
        /// </summary>
        public IEnumerable<BenutzerSucheFilterDto> MigrateFilter(List<cylatroBenutzersuchfilter> benutzerSuchFilter)
        {
            var benutzerSuchFilterMigrator = new BenutzerSucheFilterMigrator();
            var benutzerSuchFilterToSave = new List<BenutzerSucheFilterDto>();
            foreach (var benutzerSuchFilterDbo in benutzerSuchFilter)
            {
                var filterToSave = new BenutzerSucheFilterDto()
                {
                    BenutzerKey = new BenutzerKey(benutzerSuchFilterDbo.kBenutzer),
                    BenutzerSuchfilterKey = new BenutzerSuchfilterKey(benutzerSuchFilterDbo.kBenutzerSuchfilter),
                    FilterBezeichnung = benutzerSuchFilterDbo.cName,
                    Modus = benutzerSuchFilterDbo.nModus,
                    SuchfilterTyp = benutzerSuchFilterDbo.nFilterTyp,
                    FilterValue = ErweiterteSucheFilterSerializer.Serialize(benutzerSuchFilterMigrator.Migrate(benutzerSuchFilterDbo.cValue)),
                };

                benutzerSuchFilterToSave.Add(filterToSave);
            }

            return benutzerSuchFilterToSave;
        }

        private void SaveLegacyBackup(List<cylatroBenutzersuchfilter> benutzerSuchFilter)
        {
            // CreateSubdirectory also succeeds when the Migration folder already exists, so a
            // rerun reuses it.
            var dataPath = WawiCoreConnector.InstanceResolver.GetInstance<IFileSystemService>().CfgUserDataDirectory.CreateSubdirectory("Migration").FullName;
            foreach (var suchFilter in benutzerSuchFilter)
            {
                // Only cValue is written, not the whole row.
                var suchFilterAsJson = JsonConvert.SerializeObject(suchFilter.cValue, Formatting.Indented);
                // For example, name "Offen", user 3 and filter 17 give "Offen_3_17.json", with
                // invalid characters removed. The keys keep equal names apart, and WriteAllText
                // overwrites a file left by an earlier run.
                var fileName = PathHelper.StripInvalidFileNameChars(string.Format("{0}_{1}_{2}.json", suchFilter.cName, suchFilter.kBenutzer, suchFilter.kBenutzerSuchfilter), "");
                File.WriteAllText(Path.Combine(dataPath, fileName), suchFilterAsJson);
            }
        }

        public IEnumerable<cylatroBenutzersuchfilter> GetBenutzerSuchfilter()
        {
            // Loads the rows of all users, not just the current one.
            return cylatroBenutzersuchfilterList.FindAll();
        }
    }
}
