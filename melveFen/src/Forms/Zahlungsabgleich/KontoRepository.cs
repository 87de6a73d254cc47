/*
 * Keeps the Zahlungsabgleich modules configured in the database, and their accounts, in memory. A
 * fixed set of module prototypes is keyed by module id. RefreshInternal matches each stored module
 * row to a prototype, creates and initializes a fresh instance with its decoded settings and
 * accounts, and writes the settings back when the module reports changes. The read methods load
 * lazily, so an empty module list or account map triggers Refresh first. License checks and an SQL
 * update that blocks imports before the latest booking date are offered as separate operations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Shared.Extensions;
using CYLATRO.Shared.Obfuscation;
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay;
using melveFen.Forms.Zahlungsabgleich.Modules.Mollie;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.License.Core.Contracts;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Csv;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Xml;

namespace melveFen.Forms.Zahlungsabgleich;

internal sealed class KontoRepository : IKontoRepository
{
    /// <summary>
    /// Initialized module instances from the last refresh; while this list is empty,
    /// GetAktiveModule refreshes.
    /// </summary>
    private readonly IList<IZahlungsabgleichModul> _module = new List<IZahlungsabgleichModul>();

    /// <summary>
    /// Accounts of all active modules keyed by Id, rebuilt at the end of each refresh. Two accounts
    /// with the same Id make ToDictionary throw.
    /// </summary>
    private IDictionary<int, IZahlungsabgleichKonto> _konten = new Dictionary<int, IZahlungsabgleichKonto>();

    private static IEnumerable<IZahlungsabgleichModul> GetRegisteredModules()
    {
        yield return new FinTsModul();
        yield return new EbicsModul();
        yield return new Xs2aModul();
        yield return new CsvModul();
        yield return new XmlModul();
        yield return new AmazonPayModul();
        yield return new PayPalModul();
        yield return new MollieModul();
    }

    /// <summary>
    /// Built once from the prototypes with a case-insensitive key, so a stored cModulID matches
    /// regardless of case. A repeated ModulId would make the type initializer fail.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, IZahlungsabgleichModul> ModuleDictionary =
        GetRegisteredModules().ToDictionary(x => x.ModulId.ToString(), StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// InvalidRequest always fails and DummyRequest always passes. Any other type must pass
    /// RequiredLicenseTypeValid and then the license service's check. The service is resolved
    /// before the DummyRequest test.
    /// </summary>
    public static bool HasValidLicense(IZahlungsabgleichModul modul)
    {
        if (modul.RequiredLicense == typeof(InvalidRequest))
        {
            return false;
        }

        var licenseService = CYLATRO.Infrastructure.Ioc.ObjectExtensions.DefaultDependencyResolver.GetInstance<ILicenseService>();

        if (modul.RequiredLicense == typeof(DummyRequest))
        {
            return true;
        }

        return RequiredLicenseTypeValid(modul.RequiredLicense)
            && licenseService.ZahlungsabgleichRequest(modul.RequiredLicense, true, false, false).IsValid;
    }

    /// <summary>
    /// Looks only at the direct base type. A request class deriving from LicenseRequest&lt;T&gt;
    /// passes, while one that derives from such a class through a non-generic class fails.
    /// </summary>
    private static bool RequiredLicenseTypeValid(Type type)
    {
        return type.BaseType?.IsGenericType == true
            && type.BaseType.GetGenericTypeDefinition() == typeof(LicenseRequest<>);
    }

    private void RefreshInternal(IDatabaseConnection connection)
    {
        _module.Clear();

        var modules = cylatroZahlungsabgleichmodulList
            .FindAll()
            .Where(item => !string.IsNullOrWhiteSpace(item.cEinstellungen))
            .OrderBy(e => e.kZahlungsabgleichModul);

        // A lookup returns an empty sequence for a missing key, so a module without stored
        // accounts is initialized with none.
        var kontenLookup = connection.Select<ZahlungsabgleichKontoEntity>()
            .FindAll()
            .ToLookup(x => x.ZahlungsabgleichModulId);

        foreach (var module in modules)
        {
            // A row whose cModulID has no prototype, or whose module fails Initialisieren, is left
            // out of _module.
            var rawModul = ModuleDictionary.GetValueOrDefaultNullSafe(module.cModulID)?.CreateNew();

            if (rawModul is null)
            {
                continue;
            }

            // Konten zum Modul holen
            var konten = kontenLookup[module.kZahlungsabgleichModul];

            var initialized = rawModul.Initialisieren(
                module.kZahlungsabgleichModul,
                DefaultObfuscator.Instance.Deobfuscate(module.cEinstellungen),
                konten);

            if (!initialized)
            {
                continue;
            }

            // A dirty module has its id and re-encoded settings saved and its accounts synced on
            // the same batch connection before it is marked clean.
            if (rawModul.IsDirty)
            {
                module.cModulID = rawModul.ModulId.ToString();
                module.cEinstellungen = DefaultObfuscator.Instance.Obfuscate(rawModul.HoleEinstellungen());
                module.Save();

                rawModul.AccountEntities.SyncToDatabase(connection);
                rawModul.IsDirty = false;
            }

            _module.Add(rawModul);
        }

        // Flache Liste der Konten jedes aktiven Moduls holen
        _konten = _module
            .SelectMany(modul => modul.GetZahlungsabgleichKonten())
            .ToDictionary(konto => konto.Id);
    }

    public IEnumerable<IZahlungsabgleichKonto> GetKonten()
    {
        return GetAlleKonten().Where(konto => konto.Visible);
    }

    /// <summary>
    /// Reads accounts from the modules on each call rather than from _konten, and includes hidden
    /// ones.
    /// </summary>
    public IEnumerable<IZahlungsabgleichKonto> GetAlleKonten()
    {
        return GetAktiveModule().SelectMany(modul => modul.GetZahlungsabgleichKonten());
    }

    /// <summary>
    /// Ids of zero or below return null without loading. If no account exists at all, _konten stays
    /// empty and every call refreshes again.
    /// </summary>
    public IZahlungsabgleichKonto? GetKonto(int kontoId)
    {
        if (kontoId <= 0)
        {
            return null;
        }

        if (!_konten.Any())
        {
            Refresh();
        }

        return _konten.GetValueOrDefaultNullSafe(kontoId);
    }

    public IEnumerable<IZahlungsabgleichModul> GetAktiveModule()
    {
        if (!_module.Any())
        {
            Refresh();
        }

        return _module;
    }

    /// <summary>
    /// Returns the shared prototypes, not initialized instances, with no license filter.
    /// </summary>
    public IEnumerable<IZahlungsabgleichModul> GetVerfuegbareModule()
    {
        return ModuleDictionary.Values;
    }

    /// <summary>
    /// The whole refresh runs on one batch opened from the connection that GetOrCreate returns.
    /// </summary>
    public void Refresh(IDatabaseConnection? connection = null)
    {
        using var conn = connection.GetOrCreate();
        using var batch = conn.BeginBatch();

        RefreshInternal(batch);
    }

    public IZahlungsabgleichKonto? GetKonto(IZahlungsabgleichUmsatz umsatz)
    {
        return GetKonto(umsatz.KontoId);
    }

    /// <summary>
    /// Sets each account of the given module to block imports before its latest booking date. An
    /// account without any rows in tZahlungsabgleichUmsatz has no join partner and keeps its old
    /// value.
    /// </summary>
    public void SetImportSperre(int kZahlungsabgleichModul, IDatabaseConnection? connection = null)
    {
        using var conn = connection.GetOrCreate();
        const string query = $$"""

            UPDATE
                dbo.tZahlungsabgleichKonto
            SET
                tZahlungsabgleichKonto.dUmsatzImportGesperrtVorBuchungsdatum = LetzterUmsatz.dLetztesBuchungsdatum
            FROM dbo.tZahlungsabgleichKonto
            JOIN
            (
                SELECT
                    tZahlungsabgleichUmsatz.kZahlungsabgleichKonto,
                    MAX(tZahlungsabgleichUmsatz.dBuchungsdatum) AS dLetztesBuchungsdatum
                FROM dbo.tZahlungsabgleichUmsatz
                GROUP BY tZahlungsabgleichUmsatz.kZahlungsabgleichKonto
            ) AS LetzterUmsatz ON LetzterUmsatz.kZahlungsabgleichKonto = tZahlungsabgleichKonto.kZahlungsabgleichKonto
            WHERE tZahlungsabgleichKonto.kZahlungsabgleichModul = @ZahlungsabgleichModulId;
            """;

        conn.ExecuteNonQuery(query, new
        {
            ZahlungsabgleichModulId = kZahlungsabgleichModul
        });
    }

    /// <summary>
    /// Shared instance, created when the type is first used.
    /// </summary>
    public static IKontoRepository Instance { get; } = new KontoRepository();
}
