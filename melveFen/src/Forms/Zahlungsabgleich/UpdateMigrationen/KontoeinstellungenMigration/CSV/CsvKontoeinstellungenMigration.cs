/*
 * Turns the stored CSV module settings into one account entity and a new settings object. The
 * decrypted text is deserialized into the old settings, the first entity in accountEntities is
 * reused or a new one is created and added, and the old visibility, matching lock, payment type
 * ids and profile name are copied onto it. The file format fields then go into a
 * CsvAccountSettingsAfterMigration, which is returned together with one migration item for the
 * entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Modules;
using CYLATRO.Entities.dbo.Table;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.CSV
{
    internal sealed class CsvKontoeinstellungenMigration : IKontoeinstellungenMigration
    {
        /// <inheritdoc />
        public Guid ModulId => ZahlungsabgleichModulId.Csv;

        /// <inheritdoc />
        public KontoeinstellungenMigrationResult MigriereKontoeinstellungen(int kZahlungsabgleichModul, string modulSettingsDecrypted, BatchSyncDeltaBindingList<ZahlungsabgleichKontoEntity> accountEntities)
        {
            // Null or empty input yields a default object (start row 1, separator 1, the
            // new-profile name), not an exception.
            var oldAccountSettings = CsvAccountSettingsBeforeMigration.Deserialize(modulSettingsDecrypted);

            // Only the first entity is used; any further entities in the list are not touched
            // here.
            var kontoentity = accountEntities.FirstOrDefault();
            if (kontoentity == null)
            {
                kontoentity = new ZahlungsabgleichKontoEntity
                {
                    ZahlungsabgleichModulId = kZahlungsabgleichModul,
                    KontoIdentifikation = ModulId.ToString(),
                    Sichtbar = true
                };
                // The new entity goes into the caller's list as well as into the returned
                // migration item.
                accountEntities.Add(kontoentity);
            }

            var config = oldAccountSettings;
            // Visible, the matching lock and the payment type keys are members of the base
            // settings class, not of the CSV-specific part.
            kontoentity.Sichtbar = config.Visible;
            kontoentity.AutomatischerAbgleichGesperrt = config.AutomatischerAbgleichGesperrt;
            kontoentity.ZahlungsartUeberweisungId = config.InternerZahlungsartenschluesselUeberweisung;
            kontoentity.ZahlungsartLastschriftId = config.InternerZahlungsartenschluesselLastschrift;
            kontoentity.ZahlungsartRueckbuchungId = config.InternerZahlungsartenschluesselRueckbuchung;
            // The Profilname setter ignores empty values, so this is either the stored name or the
            // default new-profile text.
            kontoentity.Name = oldAccountSettings.Profilname;

            // Definitionen is assigned by reference, so old and new settings share one list,
            // unlike the copy constructor, which copies it.
            var newAccountSettings = new CsvAccountSettingsAfterMigration
            {
                Startzeile = oldAccountSettings.Startzeile,
                Trennzeichen = oldAccountSettings.Trennzeichen,
                Datumsformat = oldAccountSettings.Datumsformat,
                Textkodierung = oldAccountSettings.Textkodierung,
                Zahlenformat = oldAccountSettings.Zahlenformat,
                Definitionen = oldAccountSettings.Definitionen
            };

            // Null is passed as the second argument here, whereas the EBICS migration passes the
            // account identification.
            var migrationItems = new List<WorkflowMigrationItem>
            {
                WorkflowMigrationItem.Create(kontoentity, null),
            };

            return new KontoeinstellungenMigrationResult(newAccountSettings, migrationItems);
        }
    }
}
