/*
 * Migrates the stored settings of payment reconciliation modules and their accounts within one
 * database batch, then rewrites workflow conditions that refer to accounts by short ID. Run opens
 * a session and a batch and hands the connection to RunBatch. For each module with non-blank
 * settings, RunBatch matches the module ID against each migration's ModulId, ignoring case. The
 * chosen migration rewrites the decoded settings and may change the module's account list, and
 * both are saved. The workflow items collected from all results then map short IDs to account
 * entity IDs in the matching conditions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Shared;
using CYLATRO.Shared.Extensions;
using CYLATRO.Shared.Obfuscation;
using CYLATRO.Wawi.CoreConnector.Contracts.Zahlungen;
using melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.AmazonPay;
using melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.CSV;
using melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.EBICS;
using melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.FinTS;
using melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.Mollie;
using melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.PayPal;
using melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.XML;
using melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.XS2A;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration;

public sealed class ZahlungsabgleichKontoMigrationService : IZahlungsabgleichKontoMigrationService
{
    /// <summary>
    /// Each ModulId must be unique when compared as text ignoring case, because RunBatch builds a
    /// dictionary from them and ToDictionary throws on duplicate keys.
    /// </summary>
    private IEnumerable<IKontoeinstellungenMigration> GetMigrationen()
    {
        yield return new FinTsKontoeinstellungenMigration();
        yield return new EbicsKontoeinstellungenMigration();
        yield return new Xs2aKontoeinstellungenMigration();
        yield return new XmlKontoeinstellungenMigration();
        yield return new CsvKontoeinstellungenMigration();
        yield return new PayPalKontoeinstellungenMigration();
        yield return new AmazonPayKontoeinstellungenMigration();
        yield return new MollieKontoeinstellungenMigration();
    }

    private void RunBatch(IDatabaseConnection connection)
    {
        var resultList = new List<KontoeinstellungenMigrationResult>();
        var migrationen = GetMigrationen().ToDictionary(x => x.ModulId.ToString(), StringComparer.OrdinalIgnoreCase);
        // Modules with null or whitespace settings are skipped, and the rest are processed in
        // ascending Id order.
        var modules = connection.Select<ZahlungsabgleichModulEntity>()
                                .FindAll()
                                .Where(item => !string.IsNullOrWhiteSpace(item.Einstellungen))
                                .OrderBy(e => e.Id);
        // A lookup returns an empty sequence for a module without accounts instead of throwing.
        var konten = connection.Select<ZahlungsabgleichKontoEntity>().FindAll().ToLookup(x => x.ZahlungsabgleichModulId);
        var zahlungsarten = connection.Select<ZahlungsartEntity>().FindAll().ToDictionary(x => x.Id);

        foreach (var module in modules)
        {
            // When no migration matches the module's ID, the module and its accounts are left
            // untouched.
            var migration = migrationen.GetValueOrDefaultNullSafe(module.ModulID);
            if (migration is null)
            {
                continue;
            }

            var dbSyncKonten = new BatchSyncDeltaBindingList<ZahlungsabgleichKontoEntity>(konten[module.Id].ToList());
            var moduleSettings = DefaultObfuscator.Instance.Deobfuscate(module.Einstellungen);
            var result = migration.MigriereKontoeinstellungen(module.Id, moduleSettings, dbSyncKonten);
            resultList.Add(result);

            module.Einstellungen = DefaultObfuscator.Instance.Obfuscate(result.MigratedModuleSettings);
            connection.Update(module.YieldToArray());

            // For every account still in the list after migration, the module Id is reassigned,
            // and any payment method reference with no matching row becomes null. For example,
            // ZahlungsartLastschriftId 7 with no row 7 becomes null, and a null reference is
            // looked up as 0.
            foreach (var konto in dbSyncKonten)
            {
                konto.ZahlungsabgleichModulId = module.Id;
                konto.ZahlungsartUeberweisungId = zahlungsarten.GetValueOrDefault(konto.ZahlungsartUeberweisungId ?? 0)?.Id;
                konto.ZahlungsartLastschriftId = zahlungsarten.GetValueOrDefault(konto.ZahlungsartLastschriftId ?? 0)?.Id;
                konto.ZahlungsartRueckbuchungId = zahlungsarten.GetValueOrDefault(konto.ZahlungsartRueckbuchungId ?? 0)?.Id;
            }

            // Writes the account list, as changed by the migration, back through the same batch
            // connection.
            dbSyncKonten.SyncToDatabase(connection);
        }

        // Items are sorted by KontoIdentifikation with ordinal comparison, so when two items share
        // a ShortId, DistinctBy keeps the one that sorts first. For example, between "DE02…" and
        // "DE01…" it keeps "DE01…". Keys are strings so they match the text values split below.
        var shortIdDictionary = resultList.SelectMany(x => x.WorkflowMigrationItems)
                                          .OrderBy(x => x.AccountEntity.KontoIdentifikation, StringComparer.Ordinal)
                                          .DistinctBy(x => x.ShortId)
                                          .ToDictionary(x => x.ShortId.ToString());

        // Selects only conditions whose property text names the account selector proxy's BrowsePK.
        // CONVERT lets LIKE run on the column as NVARCHAR(MAX).
        var workflowBedingungen = connection.Select<WorkflowBedingungEntity>()
                                            .Where("tWorkflowBedingung.cEigenschaft IS NOT NULL AND CONVERT(NVARCHAR(MAX), tWorkflowBedingung.cEigenschaft) LIKE '%parentType=\"melveFen.Models.PropertyProxy.Zahlungsabgleich.ZahlungsabgleichKontoSelectorProxy\" propertyName=\"BrowsePK\"%'")
                                            .FindAll();
        foreach (var workflowBedingung in workflowBedingungen)
        {
            // The comparison value holds short IDs separated by ';', and empty entries are
            // dropped. For example, "A1;;B2", where A1 maps to account 15 and B2 maps to nothing,
            // becomes "15", because unmapped IDs are removed.
            var values = workflowBedingung.Vergleichswert.Split(';', StringSplitOptions.RemoveEmptyEntries);
            workflowBedingung.Vergleichswert = string.Join(";", values.Select(shortId => shortIdDictionary.GetValueOrDefaultNullSafe(shortId)?.AccountEntity.Id).Where(x => x.HasValue));
        }

        // Every selected condition is written back in one call, including those whose value did
        // not change.
        connection.Update(workflowBedingungen);
    }

    public void Run()
    {
        // Both the batch and the session are disposed when Run ends, the batch first because it
        // was declared later.
        using var dbSession = new DatabaseConnection();
        using var connection = dbSession.BeginBatch();
        this.RunBatch(connection);
    }
}
