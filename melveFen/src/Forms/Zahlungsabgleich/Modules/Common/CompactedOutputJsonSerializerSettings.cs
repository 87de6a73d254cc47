using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Common;

/// <summary>
/// JSON-Serialisierer-Einstellungen für kompaktierte Ausgabe.
/// </summary>
/// <seealso cref="JsonSerializerSettings" />
internal sealed class CompactedOutputJsonSerializerSettings : JsonSerializerSettings
{
	/// <summary>
	/// Das kurze Datumsformat
	/// </summary>
	private const string ShortDateFormat = "yyyy-MM-ddTHH:mm:ss";

	/// <summary>
	///Initialisiert eine neue Instanz der <see cref="CompactedOutputJsonSerializerSettings" /> Klasse.
	/// </summary>
	public CompactedOutputJsonSerializerSettings() => Setup();

	/// <summary>
	///Initialisiert eine neue Instanz der <see cref="CompactedOutputJsonSerializerSettings" /> Klasse.
	/// </summary>
	public CompactedOutputJsonSerializerSettings(JsonSerializerSettings original)
		: base(original) => Setup();

	/// <summary>
	/// Wendet die Einstellungen an
	/// </summary>
	private void Setup()
	{
		// Null properties are left out of the output entirely, so stored JSON holds only the
		// members that carry a value.
		NullValueHandling              = NullValueHandling.Ignore;
		// Whitespace-only strings are turned into null before the null rule applies, so they are
		// dropped from the output too.
		ContractResolver               = new SubstituteEmptyStringWithNullContractResolver();
		// Dates are written without offset or fraction, e.g. 2024-03-05T14:07:09, with the
		// invariant culture below.
		DateFormatString               = ShortDateFormat;
		Culture                        = CultureInfo.InvariantCulture;
		Formatting                     = Formatting.None;
		// Unknown members in stored JSON are ignored when reading, so extra fields do not make
		// deserialization fail.
		MissingMemberHandling          = MissingMemberHandling.Ignore;
	}

	/// <summary>
	/// Shared instance; it is a mutable public field, so changing its settings affects every
	/// caller.
	/// </summary>
	public static JsonSerializerSettings Instance = new CompactedOutputJsonSerializerSettings();
}
