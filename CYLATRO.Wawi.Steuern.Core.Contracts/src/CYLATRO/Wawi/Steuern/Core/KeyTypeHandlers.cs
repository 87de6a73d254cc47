/*
 * Registers Dapper type handlers for the typed keys of the tax tables once per process. After
 * that, int key columns map to these keys and the keys can be passed as parameters.
 */
using CYLATRO.Data.Contracts.Keys;
using Dapper;

namespace CYLATRO.Wawi.Steuern.Core;

/// <summary>
/// Lets Dapper read and write the typed keys of the tax tables.
/// </summary>
internal static class KeyTypeHandlers
{
    /// <summary>
    /// Lazy runs the registrations once, thread-safe by default, however often Register is called;
    /// the bool only records that this has happened.
    /// </summary>
    private static readonly Lazy<bool> Registered = new(() =>
    {
        SqlMapper.AddTypeHandler(new KeyTypeHandler<FirmaKey>());
        SqlMapper.AddTypeHandler(new KeyTypeHandler<SteuerklasseKey>());
        SqlMapper.AddTypeHandler(new KeyTypeHandler<SteuerschluesselKey>());
        SqlMapper.AddTypeHandler(new KeyTypeHandler<SteuersatzKey>());
        SqlMapper.AddTypeHandler(new KeyTypeHandler<SteuerzoneKey>());
        SqlMapper.AddTypeHandler(new KeyTypeHandler<WarengruppeKey>());
        SqlMapper.AddTypeHandler(new KeyTypeHandler<VersandartKey>());
        return true;
    });

    public static void Register() => _ = Registered.Value;
}
