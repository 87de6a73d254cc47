using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;

/// <summary>
/// A language the Wawi uses (dbo.tSpracheUsed); in no file, written from the SCX order mapping that reads its key.
/// </summary>
public interface ILanguage
{
    SpracheKey Key { get; }
}
