using System.Globalization;
using System.IO;
using System.Xml;

namespace melveFen.Classes.plattformen.calls.ebay.UserMessages;

/// <summary>
/// Liest die XML-Antwort des UserMessages-Aufrufs.
/// </summary>
internal static class UserMessageResponseReader
{
	/// <remarks>
	/// Platzhalter für \r\n: Er ersetzt die Zeilenumbrüche vor dem XML-Parsen, damit sie nicht zu \n
	/// vereinheitlicht werden, und wird in den gelesenen Texten wieder zurückgetauscht.
	/// </remarks>
	private const string LineBreakPlaceholder = "🔠𝅙";

	/// <param name="output">Rohe XML-Antwort des Aufrufs.</param>
	public static UserMessageResponse Read(string output)
	{
		// Runs before parsing because XML parsing would turn \r\n into \n; the placeholder is
		// swapped back in each text.
		var response = output.Replace("\r\n", LineBreakPlaceholder, StringComparison.Ordinal);
		var messages = new List<string>();
		var messageCount = 0;

		using var stringReader = new StringReader(response);
		using var xmlReader = XmlReader.Create(stringReader);

		var isMessage = false;
		var isError = false;
		var errorMessage = string.Empty;

		while (xmlReader.Read())
		{
			if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "UserMessages")
			{
				// The count is read before the error attributes. An error response therefore still
				// reports the count from the server.
				messageCount = ReadMessageCount(xmlReader);
				ApplyErrorAttributes(xmlReader, ref isError, ref errorMessage);
			}

			// The error result is returned when the closing UserMessages tag is reached, or at once for
			// an empty UserMessages element; text collected up to then is dropped.
			if (isError && xmlReader.Name == "UserMessages"
				&& (xmlReader.NodeType == XmlNodeType.EndElement
					|| (xmlReader.NodeType == XmlNodeType.Element && xmlReader.IsEmptyElement)))
			{
				return new UserMessageResponse(messageCount, true, errorMessage, Array.Empty<string>());
			}

			if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "UserMessage")
			{
				isMessage = true;
			}

			if (xmlReader.NodeType == XmlNodeType.EndElement && xmlReader.Name == "UserMessage")
			{
				isMessage = false;
			}

			// Each text node inside a UserMessage becomes its own entry. A message split by a
			// comment or CDATA section would give several entries.
			if ((xmlReader.NodeType == XmlNodeType.Text || xmlReader.NodeType == XmlNodeType.CDATA) && isMessage)
			{
				messages.Add(xmlReader.Value.Replace(LineBreakPlaceholder, "\r\n", StringComparison.Ordinal));
			}
		}

		return new UserMessageResponse(messageCount, false, string.Empty, messages);
	}

	/// <summary>
	/// Liest das Attribut anzahl des UserMessages-Knotens; fehlt es oder ist es ungültig, ergibt sich 0.
	/// </summary>
	private static int ReadMessageCount(XmlReader xmlReader)
	{
		var count = xmlReader.GetAttribute("anzahl");
		if (count == null)
		{
			return 0;
		}

		// A value that cannot be parsed leaves parsedCount at 0. The current culture is used, so
		// sign characters follow the user's locale.
		int.TryParse(count, NumberStyles.Integer, CultureInfo.CurrentCulture, out var parsedCount);
		return parsedCount;
	}

	/// <summary>
	/// Übernimmt error und message des UserMessages-Knotens.
	/// </summary>
	private static void ApplyErrorAttributes(XmlReader xmlReader, ref bool isError, ref string errorMessage)
	{
		var error = xmlReader.GetAttribute("error");
		if (error != null)
		{
			int.TryParse(error, NumberStyles.Integer, CultureInfo.CurrentCulture, out var errorCode);
			// Unparsable or non-positive error values count as success.
			isError = errorCode > 0;
		}

		if (!isError)
		{
			return;
		}

		var serverMessage = xmlReader.GetAttribute("message");
		if (serverMessage != null)
		{
			// Without a message attribute the error text stays empty.
			errorMessage = serverMessage;
		}
	}
}
