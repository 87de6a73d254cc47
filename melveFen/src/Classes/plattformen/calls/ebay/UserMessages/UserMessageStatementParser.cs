using System.Globalization;
using System.Text.RegularExpressions;

namespace melveFen.Classes.plattformen.calls.ebay.UserMessages;

/// <summary>
/// Liest eine eingebettete eBay-Insert-Anweisung zerlegt nach den Feldern
/// kEbayUser, kEbayDataUserOutputQueue, cMessageType, cMessage und dErstellt.
/// Erkennung und Gruppenaufteilung laufen in einem vorübersetzten .NET-Regex-Ausdruck.
/// </summary>
internal static partial class UserMessageStatementParser
{
	/// <summary>
	/// Maximale Länge des Anfangsausschnitts in der Diagnosezeile.
	/// </summary>
	private const int MaxLogPrefixLength = 64;

	/// <summary>
	/// Format des Erstellungszeitpunkts.
	/// </summary>
	private const string CreatedFormat = "yyyy-MM-dd HH:mm:ss";

	/// <remarks>
	/// Gruppen: Id, Nachrichtentyp, Nachricht (mit verdoppelten Hochkommata) und Erstellungszeitpunkt
	/// im Format 'yyyy-MM-dd HH:mm:ss' oder leer.
	/// </remarks>
	[GeneratedRegex(@"\AINSERT INTO ebay_usermessagequeue \(kEbayUser, kEbayDataUserOutputQueue, cMessageType, cMessage, dErstellt\) VALUES \(#kUser#,(-?[0-9]+),'([^']{0,255})','((?:(?>[^']+)|'')+)','((?:[0-9]{4}-[0-9]{2}-[0-9]{2} [0-9]{2}:[0-9]{2}:[0-9]{2})?)'\)\z", RegexOptions.Singleline | RegexOptions.CultureInvariant, 1000)]
	private static partial Regex InsertStatement();

	/// <summary>
	/// Untergrenze des SQL-Datentyps datetime.
	/// </summary>
	private static readonly DateTime MinDatetime = new DateTime(1753, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);

	/// <param name="statement">Eine ausgeschnittene Insert-Anweisung.</param>
	/// <param name="entry">Gelesener Inhalt bei Annahme.</param>
	/// <param name="reason">Ablehnungsgrund.</param>
	/// <returns>true, wenn die Anweisung der eBay-Vereinbarung entspricht.</returns>
	public static bool TryParse(string statement, [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out UserMessageQueueEntry? entry, out UserMessageRejectReason reason)
	{
		entry = null;
		reason = UserMessageRejectReason.None;

		if (string.IsNullOrEmpty(statement))
		{
			reason = UserMessageRejectReason.Empty;
			return false;
		}

		Match match;
		try
		{
			// The pattern has a one-second timeout and an atomic group, so long or hostile input
			// cannot make matching hang.
			match = InsertStatement().Match(statement);
		}
		catch (RegexMatchTimeoutException)
		{
			reason = UserMessageRejectReason.Timeout;
			return false;
		}

		if (!match.Success)
		{
			reason = UserMessageRejectReason.NotMatching;
			return false;
		}

		// The pattern allows any number of digits; values beyond the long range fail here rather
		// than in the pattern.
		if (!long.TryParse(match.Groups[1].Value, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var id))
		{
			reason = UserMessageRejectReason.IdOutOfRange;
			return false;
		}

		var created = match.Groups[4].Value;
		// An empty timestamp is allowed; values that fit the pattern but are not real dates
		// (2023-02-30) or fall before 1753 are rejected.
		if (created.Length > 0 && !IsConvertibleToDatetime(created))
		{
			reason = UserMessageRejectReason.InvalidCreated;
			return false;
		}

		// The pattern only admits quotes in pairs; un-doubling them restores the original text.
		entry = new UserMessageQueueEntry(id, match.Groups[2].Value, match.Groups[3].Value.Replace("''", "'", StringComparison.Ordinal), created);
		return true;
	}

	/// <summary>
	/// Kompakte Zeichenanzahl- und Anfangsübersicht einer unpassenden Anweisung.
	/// </summary>
	/// <param name="statement">Betrachtete Anweisung.</param>
	/// <returns>Zeichenanzahl und führende Zeichen mit Zeilenumbrüchen und Steuerzeichen als Leerzeichen.</returns>
	public static string DescribeForLog(string statement)
	{
		if (string.IsNullOrEmpty(statement))
		{
			return "0 chars, starts with ''";
		}

		var length = Math.Min(MaxLogPrefixLength, statement.Length);
		// Example: if character 64 is the high half of an emoji, the prefix is cut to 63
		// characters.
		if (length < statement.Length && char.IsHighSurrogate(statement[length - 1]) && char.IsLowSurrogate(statement[length]))
		{
			length--; // Kein Ersatzzeichenpaar trennen.
		}

		var prefix = statement.AsSpan(0, length).ToArray();
		for (var i = 0; i < prefix.Length; i++)
		{
			if (IsLineBreakOrControl(prefix[i]))
			{
				prefix[i] = ' ';
			}
		}

		return string.Format(CultureInfo.InvariantCulture, "{0} chars, starts with '{1}'", statement.Length, new string(prefix));
	}

	/// <summary>
	/// Prüft, ob der Erstellungszeitpunkt ein gültiger Zeitpunkt im Format yyyy-MM-dd HH:mm:ss
	/// ab 1753-01-01 00:00:00 ist.
	/// </summary>
	/// <param name="created">'yyyy-MM-dd HH:mm:ss'-Wert.</param>
	private static bool IsConvertibleToDatetime(string created)
	{
		// The lower bound is the smallest value of SQL datetime. An earlier date would fail when
		// the server converts dErstellt.
		return DateTime.TryParseExact(created, CreatedFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var value) && value >= MinDatetime;
	}

	/// <summary>
	/// Prüft, ob ein Zeichen als Steuerzeichen oder als Zeilentrenner (LF, CR, NEL, LS, PS) gilt – für den
	/// Ausschnitt in der DescribeForLog-Übersicht.
	/// </summary>
	/// <param name="character">Prüfzeichen.</param>
	private static bool IsLineBreakOrControl(char character)
	{
		if (char.IsControl(character))
		{
			return true;
		}

		var category = CharUnicodeInfo.GetUnicodeCategory(character);
		return category == UnicodeCategory.LineSeparator || category == UnicodeCategory.ParagraphSeparator;
	}
}
