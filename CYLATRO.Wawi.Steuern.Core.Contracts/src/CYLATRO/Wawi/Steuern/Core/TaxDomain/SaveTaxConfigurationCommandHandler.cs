/*
 * Writes a whole tax configuration through one batch from the connection, walking zones, then each
 * zone's rates, then each rate's assignments. Each level follows the same pattern. An item without
 * a key is inserted and its new key is read back with OUTPUT INSERTED. An item with a key gets an
 * UPDATE that sets only the values the command carries (HasValue); afterwards the keys seen are
 * compared with those in the table and the rest are deleted. Assignments have no key of their own
 * and are matched by product group, shipping method and line item type; countries are not matched
 * at all but deleted and inserted again.
 */
using CYLATRO.Database;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Keys;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;
using CYLATRO.Wawi.Steuern.Core.TaxDomain.Models;

namespace CYLATRO.Wawi.Steuern.Core.TaxDomain;

/// <summary>
/// Saves the whole tax configuration in one transaction. Zones, rates and assignments with a key are changed where
/// a value is given; those without a key are created; those in the database but not in the command are deleted.
/// The countries of a zone are replaced by those of the command.
/// </summary>
public sealed class SaveTaxConfigurationCommandHandler : ICommandHandler<SaveTaxConfigurationCommand>
{
    /// <summary>
    /// Deletes from the children upward (assignments, rates, countries, then the zone), so no row
    /// is left referring to the removed zone.
    /// </summary>
    private const string DeleteZoneSql =
        "DELETE FROM dbo.tSteuersatzZuordnung WHERE kSteuersatz IN (SELECT kSteuersatz FROM dbo.tSteuersatz WHERE kSteuerzone = @Id);"
        + " DELETE FROM dbo.tSteuersatz WHERE kSteuerzone = @Id;"
        + " DELETE FROM dbo.tSteuerzoneLand WHERE kSteuerzone = @Id;"
        + " DELETE FROM dbo.tSteuerzone WHERE kSteuerzone = @Id;";

    /// <summary>
    /// WHERE clause that picks out one assignment by its four key columns; every statement that
    /// appends it must pass RateId, ProductGroupId, ShippingMethodId and LineItemType.
    /// </summary>
    private const string RateCodeKeySql = " WHERE kSteuersatz = @RateId AND kWarengruppe = @ProductGroupId AND kVersandart = @ShippingMethodId AND nPositionTyp = @LineItemType";

    private readonly IDatabaseConnection _connection;

    /// <summary>
    /// The static constructor registers the key handlers before any instance runs, since
    /// SaveAssignments reads rows into TaxRateCode with its typed keys.
    /// </summary>
    static SaveTaxConfigurationCommandHandler()
    {
        KeyTypeHandlers.Register();
    }

    public SaveTaxConfigurationCommandHandler(IDatabaseConnection connection)
    {
        _connection = connection;
    }

    public Task HandleAsync(SaveTaxConfigurationCommand command, CancellationToken cancellationToken)
    {
        // Every statement of this call goes through the batch, which is disposed when the method
        // returns.
        using var batch = _connection.BeginBatch();
        // Keys of all zones in the command, new ones included, so the final step can find the
        // zones to delete.
        var savedZones = new List<int>();
        foreach (var zone in command.TaxZones)
        {
            var zoneId = SaveZone(batch, zone);
            savedZones.Add(zoneId);

            // Countries are replaced wholesale: the old rows go first, then each country of the
            // command is inserted, so a zone given an empty country list ends with none.
            batch.ExecuteNonQuery("DELETE FROM dbo.tSteuerzoneLand WHERE kSteuerzone = @Id", new { Id = zoneId });
            foreach (var country in zone.Countries)
            {
                batch.ExecuteNonQuery(
                    "INSERT INTO dbo.tSteuerzoneLand (kSteuerzone, cISO, cBundesland) VALUES (@Id, @CountryIso, @StateCode)",
                    new { Id = zoneId, country.CountryIso, country.StateCode });
            }

            SaveRates(batch, zoneId, zone.TaxRates);
        }

        // Any zone in the table whose key was not saved above is removed with its rates,
        // assignments and countries. The query has no company filter, and a command without zones
        // deletes every zone. ToList fixes the key list before the deletes run.
        foreach (var zoneId in batch.Query<int>("SELECT kSteuerzone FROM dbo.tSteuerzone").Except(savedZones).ToList())
        {
            batch.ExecuteNonQuery(DeleteZoneSql, new { Id = zoneId });
        }

        // The work is synchronous; the task returned is already complete.
        return Task.CompletedTask;
    }

    private static int SaveZone(IDatabaseConnection batch, SaveTaxConfigurationTaxZone zone)
    {
        // Missing values fall back to defaults: company 0, name and departure country null, VAT ID
        // sources the enum's 0. These defaults are written only on insert, because the UPDATE
        // names only the columns that have a value.
        var parameters = new
        {
            Id = zone.Id.IsNullOrNew() ? 0 : zone.Id.GetIdentifier(),
            CompanyId = zone.CompanyId.OrDefault()?.GetIdentifier() ?? 0,
            Name = zone.Name.OrDefault(),
            DepartureCountryIso = zone.DepartureCountryIso.OrDefault(),
            VatIdB2B = (int)zone.VatIdB2B.OrDefault(),
            VatIdB2C = (int)zone.VatIdB2C.OrDefault(),
        };
        if (zone.Id.IsNullOrNew())
        {
            // A new zone is inserted with all five columns and its generated kSteuerzone, e.g. 17,
            // is returned for the countries and rates that follow.
            return batch.ExecuteScalar<int>(
                "INSERT INTO dbo.tSteuerzone (kFirma, cName, cAbgangslandISO, nUStIdB2B, nUStIdB2C) OUTPUT INSERTED.kSteuerzone"
                + " VALUES (@CompanyId, @Name, @DepartureCountryIso, @VatIdB2B, @VatIdB2C)",
                parameters);
        }

        var columns = new List<string>();
        if (zone.CompanyId.HasValue)
        {
            columns.Add("kFirma = @CompanyId");
        }

        if (zone.Name.HasValue)
        {
            columns.Add("cName = @Name");
        }

        if (zone.DepartureCountryIso.HasValue)
        {
            columns.Add("cAbgangslandISO = @DepartureCountryIso");
        }

        if (zone.VatIdB2B.HasValue)
        {
            columns.Add("nUStIdB2B = @VatIdB2B");
        }

        if (zone.VatIdB2C.HasValue)
        {
            columns.Add("nUStIdB2C = @VatIdB2C");
        }

        // With no value given nothing is written, but the command's key is still returned, so the
        // zone counts as saved and is not deleted.
        if (columns.Count > 0)
        {
            batch.ExecuteNonQuery($"UPDATE dbo.tSteuerzone SET {string.Join(", ", columns)} WHERE kSteuerzone = @Id", parameters);
        }

        return parameters.Id;
    }

    private static void SaveRates(IDatabaseConnection batch, int zoneId, List<SaveTaxConfigurationTaxRate> rates)
    {
        // Keys of the rates kept in this zone; any other rate of the zone is deleted after the
        // loop.
        var savedRates = new List<int>();
        foreach (var rate in rates)
        {
            var parameters = new
            {
                Id = rate.Id.IsNullOrNew() ? 0 : rate.Id.GetIdentifier(),
                ZoneId = zoneId,
                TaxClassId = rate.TaxClassId.OrDefault()?.GetIdentifier() ?? 0,
                VatRate = rate.VatRate.OrDefault(),
                TaxCodeId = rate.TaxCodeId.OrDefault()?.GetIdentifier(),
                IntraCommunityDeliveryTaxCodeId = rate.IntraCommunityDeliveryTaxCodeId.OrDefault()?.GetIdentifier(),
                ExemptFromVatNotEuTaxCodeId = rate.ExemptFromVatNotEuTaxCodeId.OrDefault()?.GetIdentifier(),
                ReverseChargeTaxCodeId = rate.ReverseChargeTaxCodeId.OrDefault()?.GetIdentifier(),
            };
            int rateId;
            if (rate.Id.IsNullOrNew())
            {
                rateId = batch.ExecuteScalar<int>(
                    "INSERT INTO dbo.tSteuersatz (kSteuerzone, kSteuerklasse, fSteuersatz, kSteuerschluessel, kSteuerschluesselIG,"
                    + " kSteuerschluesselDrittland, kSteuerschluesselReverseCharge) OUTPUT INSERTED.kSteuersatz"
                    + " VALUES (@ZoneId, @TaxClassId, @VatRate, @TaxCodeId, @IntraCommunityDeliveryTaxCodeId, @ExemptFromVatNotEuTaxCodeId, @ReverseChargeTaxCodeId)",
                    parameters);
            }
            else
            {
                rateId = parameters.Id;
                // kSteuerzone is always set, so the UPDATE always runs and a keyed rate is put
                // under the zone it is listed in.
                var columns = new List<string> { "kSteuerzone = @ZoneId" };
                if (rate.TaxClassId.HasValue)
                {
                    columns.Add("kSteuerklasse = @TaxClassId");
                }

                if (rate.VatRate.HasValue)
                {
                    columns.Add("fSteuersatz = @VatRate");
                }

                columns.AddRange(TaxCodeColumns(
                    rate.TaxCodeId.HasValue,
                    rate.IntraCommunityDeliveryTaxCodeId.HasValue,
                    rate.ExemptFromVatNotEuTaxCodeId.HasValue,
                    rate.ReverseChargeTaxCodeId.HasValue));
                batch.ExecuteNonQuery($"UPDATE dbo.tSteuersatz SET {string.Join(", ", columns)} WHERE kSteuersatz = @Id", parameters);
            }

            savedRates.Add(rateId);
            SaveAssignments(batch, rateId, rate.TaxRateAssignments);
        }

        // Rates still in this zone but not saved in this call; their assignments are deleted
        // first, then the rate itself.
        var staleRates = batch.Query<int>("SELECT kSteuersatz FROM dbo.tSteuersatz WHERE kSteuerzone = @ZoneId", new { ZoneId = zoneId })
                              .Except(savedRates)
                              .ToList();
        foreach (var rateId in staleRates)
        {
            batch.ExecuteNonQuery(
                "DELETE FROM dbo.tSteuersatzZuordnung WHERE kSteuersatz = @Id; DELETE FROM dbo.tSteuersatz WHERE kSteuersatz = @Id;",
                new { Id = rateId });
        }
    }

    private static void SaveAssignments(IDatabaseConnection batch, int rateId, List<SaveTaxConfigurationTaxRateAssignment> assignments)
    {
        // Reads the rate's stored assignments and reduces them to int triples of product group,
        // shipping method and line item type. Only the key columns are selected, and the typed
        // keys are read through the registered handlers.
        var stored = batch.Query<TaxRateCode>(
                "SELECT kSteuersatz AS TaxRateId, kWarengruppe AS ProductGroupId, kVersandart AS ShippingMethodId, nPositionTyp AS LineItemType"
                + " FROM dbo.tSteuersatzZuordnung WHERE kSteuersatz = @RateId",
                new { RateId = rateId })
            .Select(c => (c.ProductGroupId.GetIdentifier(), c.ShippingMethodId.GetIdentifier(), (int)c.LineItemType))
            .ToList();

        // Triples named in the command; stored triples not among them are deleted at the end.
        var saved = new List<(int, int, int)>();
        foreach (var assignment in assignments)
        {
            var key = (assignment.ProductGroupId.GetIdentifier(), assignment.ShippingMethodId.GetIdentifier(), (int)assignment.LineItemType);
            saved.Add(key);
            var parameters = new
            {
                RateId = rateId,
                ProductGroupId = key.Item1,
                ShippingMethodId = key.Item2,
                LineItemType = key.Item3,
                TaxCodeId = assignment.TaxCodeId.OrDefault()?.GetIdentifier(),
                IntraCommunityDeliveryTaxCodeId = assignment.IntraCommunityDeliveryTaxCodeId.OrDefault()?.GetIdentifier(),
                ExemptFromVatNotEuTaxCodeId = assignment.ExemptFromVatNotEuTaxCodeId.OrDefault()?.GetIdentifier(),
                ReverseChargeTaxCodeId = assignment.ReverseChargeTaxCodeId.OrDefault()?.GetIdentifier(),
            };
            // A triple not yet stored is inserted with all four tax codes, unset ones as NULL; a
            // stored one is updated below.
            if (!stored.Contains(key))
            {
                batch.ExecuteNonQuery(
                    "INSERT INTO dbo.tSteuersatzZuordnung (kSteuersatz, kWarengruppe, kVersandart, nPositionTyp, kSteuerschluessel,"
                    + " kSteuerschluesselIG, kSteuerschluesselDrittland, kSteuerschluesselReverseCharge)"
                    + " VALUES (@RateId, @ProductGroupId, @ShippingMethodId, @LineItemType, @TaxCodeId, @IntraCommunityDeliveryTaxCodeId,"
                    + " @ExemptFromVatNotEuTaxCodeId, @ReverseChargeTaxCodeId)",
                    parameters);
                continue;
            }

            var columns = TaxCodeColumns(
                assignment.TaxCodeId.HasValue,
                assignment.IntraCommunityDeliveryTaxCodeId.HasValue,
                assignment.ExemptFromVatNotEuTaxCodeId.HasValue,
                assignment.ReverseChargeTaxCodeId.HasValue);
            // A stored assignment that comes with no tax code is left unchanged.
            if (columns.Count > 0)
            {
                batch.ExecuteNonQuery($"UPDATE dbo.tSteuersatzZuordnung SET {string.Join(", ", columns)}" + RateCodeKeySql, parameters);
            }
        }

        // Except compares the tuples by value: stored {(1,2,0),(1,3,0)} and saved {(1,2,0)}
        // deletes (1,3,0). An empty assignment list deletes every assignment of the rate.
        foreach (var key in stored.Except(saved))
        {
            batch.ExecuteNonQuery(
                "DELETE FROM dbo.tSteuersatzZuordnung" + RateCodeKeySql,
                new { RateId = rateId, ProductGroupId = key.Item1, ShippingMethodId = key.Item2, LineItemType = key.Item3 });
        }
    }

    /// <summary>The SET parts of the four default tax codes that were given.</summary>
    private static List<string> TaxCodeColumns(bool taxCode, bool intraCommunityDelivery, bool exemptFromVatNotEu, bool reverseCharge)
    {
        // An empty result means none was given: the assignment path then skips its UPDATE, while
        // the rate path still sets kSteuerzone.
        var columns = new List<string>();
        if (taxCode)
        {
            columns.Add("kSteuerschluessel = @TaxCodeId");
        }

        if (intraCommunityDelivery)
        {
            columns.Add("kSteuerschluesselIG = @IntraCommunityDeliveryTaxCodeId");
        }

        if (exemptFromVatNotEu)
        {
            columns.Add("kSteuerschluesselDrittland = @ExemptFromVatNotEuTaxCodeId");
        }

        if (reverseCharge)
        {
            columns.Add("kSteuerschluesselReverseCharge = @ReverseChargeTaxCodeId");
        }

        return columns;
    }
}
