/*
 * Runs four read-only checks over the tax tables on one connection and turns each finding into a
 * message naming the affected setting and describing the fault in German. A caller may pass an
 * open connection; otherwise one is made by the factory, used and disposed. Findings come in a
 * fixed order: a missing standard class first, then zones without countries, then zone and class
 * pairs without a rate, then rates without a tax code. Each group is sorted by name as its query
 * orders it.
 */
using CYLATRO.Database;
using CYLATRO.Wawi.Steuern.Core.Contracts.Steuervalidierung;

namespace CYLATRO.Wawi.Steuern.Core.Steuervalidierung;

/// <summary>
/// Checks the tax settings (dbo.tSteuerklasse, dbo.tSteuerzone, dbo.tSteuerzoneLand, dbo.tSteuersatz) for what keeps the
/// tax from being determined: no standard tax class, a tax zone without countries, a tax class without a rate in a
/// zone, a rate without a tax code.
/// </summary>
public sealed class SteuervalidierungService : ISteuervalidierungService
{
    private const string StandardSteuerklasseSql = "SELECT COUNT(*) FROM dbo.tSteuerklasse WHERE nStandard = 1";

    private const string SteuerzonenOhneLaenderSql =
        "SELECT z.cName AS Steuerzone FROM dbo.tSteuerzone z"
        + " WHERE NOT EXISTS (SELECT 1 FROM dbo.tSteuerzoneLand l WHERE l.kSteuerzone = z.kSteuerzone) ORDER BY z.cName";

    /// <summary>
    /// Pairs every zone with every class and keeps the pairs that have no rate; with 3 zones, 4
    /// classes and rates for 2 of the pairs, 10 findings result.
    /// </summary>
    private const string SteuerklassenOhneSteuersatzSql =
        "SELECT z.cName AS Steuerzone, k.cName AS Steuerklasse FROM dbo.tSteuerzone z CROSS JOIN dbo.tSteuerklasse k"
        + " WHERE NOT EXISTS (SELECT 1 FROM dbo.tSteuersatz s WHERE s.kSteuerzone = z.kSteuerzone AND s.kSteuerklasse = k.kSteuerklasse)"
        + " ORDER BY z.cName, k.cName";

    /// <summary>
    /// Inner joins, so a rate is reported only when both its zone and its class rows exist.
    /// </summary>
    private const string SteuersaetzeOhneSteuerschluesselSql =
        "SELECT z.cName AS Steuerzone, k.cName AS Steuerklasse FROM dbo.tSteuersatz s"
        + " JOIN dbo.tSteuerzone z ON z.kSteuerzone = s.kSteuerzone JOIN dbo.tSteuerklasse k ON k.kSteuerklasse = s.kSteuerklasse"
        + " WHERE s.kSteuerschluessel IS NULL ORDER BY z.cName, k.cName";

    private readonly Func<IDatabaseConnection> _connectionFactory;

    public SteuervalidierungService(Func<IDatabaseConnection> connectionFactory)
    {
        _connectionFactory = connectionFactory;
    }

    public IList<ISteuervalidierungMeldung> GetMeldungen(IDatabaseConnection? connection = null)
    {
        // Without a connection the method calls itself with one of its own, which is disposed when
        // that call returns; the checks below therefore always run on a non-null connection.
        if (connection == null)
        {
            using var eigeneConnection = _connectionFactory();
            return GetMeldungen(eigeneConnection);
        }

        var meldungen = new List<ISteuervalidierungMeldung>();
        // Only a count of zero gives a finding, so two or more classes marked as standard pass
        // this check.
        if (connection.ExecuteScalar<int>(StandardSteuerklasseSql) == 0)
        {
            meldungen.Add(new Meldung("Steuerklassen", "Es ist keine Standard-Steuerklasse festgelegt."));
        }

        // Each query's rows become one message each; empty results add nothing, so an empty list
        // means no findings.
        meldungen.AddRange(connection.Query<Zeile>(SteuerzonenOhneLaenderSql)
            .Select(zeile => new Meldung($"Steuerzone {zeile.Steuerzone}", "Der Steuerzone sind keine Länder zugeordnet.")));
        meldungen.AddRange(connection.Query<Zeile>(SteuerklassenOhneSteuersatzSql)
            .Select(zeile => new Meldung($"Steuerzone {zeile.Steuerzone}", $"Der Steuerklasse {zeile.Steuerklasse} ist kein Steuersatz zugeordnet.")));
        meldungen.AddRange(connection.Query<Zeile>(SteuersaetzeOhneSteuerschluesselSql)
            .Select(zeile => new Meldung($"Steuerzone {zeile.Steuerzone}", $"Dem Steuersatz der Steuerklasse {zeile.Steuerklasse} ist kein Steuerschlüssel zugeordnet.")));
        return meldungen;
    }

    /// <summary>One row of the checks' queries.</summary>
    public sealed class Zeile
    {
        /// <summary>
        /// Dapper fills both properties from column aliases of the same names; the zones-only query
        /// leaves Steuerklasse at its empty default.
        /// </summary>
        public string Steuerzone { get; set; } = "";

        public string Steuerklasse { get; set; } = "";
    }

    /// <summary>
    /// The concrete message type is private, so callers see findings only through
    /// ISteuervalidierungMeldung.
    /// </summary>
    private sealed class Meldung : ISteuervalidierungMeldung
    {
        public Meldung(string betroffeneEinstellung, string fehlerbeschreibung)
        {
            BetroffeneEinstellung = betroffeneEinstellung;
            Fehlerbeschreibung = fehlerbeschreibung;
        }

        public string BetroffeneEinstellung { get; }

        public string Fehlerbeschreibung { get; }
    }
}
