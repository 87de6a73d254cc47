using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Services;

/// <summary>
/// The languages the Wawi uses, read from dbo.tSpracheUsed on a connection of the database manager (in no file, written
/// from the SCX order mapping that resolves it from the container).
/// </summary>
public class LanguageService : ILanguageService
{
    public ILanguage GetLanguageFor(string iso)
    {
        return Lesen("SELECT TOP 1 tSpracheUsed.kSprache FROM dbo.tSpracheUsed WHERE tSpracheUsed.cISO2 = @Iso OR tSpracheUsed.cISO = @Iso", new { Iso = iso });
    }

    public ILanguage GetDefaultLanguage()
    {
        return Lesen("SELECT TOP 1 tSpracheUsed.kSprache FROM dbo.tSpracheUsed WHERE tSpracheUsed.nStandard = 1", null);
    }

    private static ILanguage Lesen(string sql, object parameters)
    {
        using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
        {
            var kSprache = connection.Query<int>(sql, parameters).FirstOrDefault();
            return kSprache > 0 ? new Language(new SpracheKey(kSprache)) : null;
        }
    }

    private sealed class Language : ILanguage
    {
        public Language(SpracheKey key)
        {
            Key = key;
        }

        public SpracheKey Key { get; }
    }
}
