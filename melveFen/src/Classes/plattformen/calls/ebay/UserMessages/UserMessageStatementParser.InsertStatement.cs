using System.Reflection;
using System.Text.RegularExpressions;

namespace melveFen.Classes.plattformen.calls.ebay.UserMessages;

/// <summary>
/// The body of InsertStatement that .NET 7's regex generator would write: the Regex of the method's GeneratedRegex
/// attribute (pattern, options, timeout), built once.
/// </summary>
internal static partial class UserMessageStatementParser
{
	private static Regex _insertStatement;

	private static partial Regex InsertStatement()
	{
		if (_insertStatement == null)
		{
			var attribute = typeof(UserMessageStatementParser).GetMethod(nameof(InsertStatement), BindingFlags.NonPublic | BindingFlags.Static).GetCustomAttribute<GeneratedRegexAttribute>();
			_insertStatement = new Regex(attribute.Pattern, attribute.Options, TimeSpan.FromMilliseconds(attribute.MatchTimeoutMilliseconds));
		}

		return _insertStatement;
	}
}
