using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay;

/// <summary>
/// App Einstellungen
/// </summary>
internal sealed class AmazonPayAccountSettings
{
	/// <summary>
	/// Initialisiert eine neue Instanz der <see cref="AmazonPayAccountSettings"/> Klasse.
	/// </summary>
	public AmazonPayAccountSettings()
		: this(string.Empty, AmazonPayRegion.Europa, false, false)
	{
	}

	/// <summary>
	/// Initialisiert eine neue Instanz der <see cref="AmazonPayAccountSettings"/> Klasse.
	/// </summary>
	/// <param name="publicKeyId">The public keystore file identifier which is used for security</param>
	/// <param name="region">Die Region in der der Verkäufer registriert ist</param>
	/// <param name="useSandbox">if set to <c>true</c> die Testumgebung von Amazon Pay wird verwendet.</param>
	/// <param name="useExtendedLogging">if set to <c>true</c> ausführliches Logging.</param>
	[JsonConstructor]
	public AmazonPayAccountSettings([JsonProperty("PublicKeyId")] string publicKeyId, [JsonProperty("Region")] AmazonPayRegion region,
		[JsonProperty("UseSandbox")] bool useSandbox, [JsonProperty("UseExtendedLogging")] bool useExtendedLogging)
	{
		// These values are not checked here; the parameterless constructor gives an empty key id,
		// the Europa region, and sandbox and extended logging turned off.
		PublicKeyId = publicKeyId;
		Region = region;
		UseSandbox = useSandbox;
		UseExtendedLogging = useExtendedLogging;
	}

	/// <summary>
	/// Liefert oder setzt die öffnetlichen Keystore Kennung
	/// </summary>
	[JsonProperty("PublicKeyId")]
	public string PublicKeyId { get; set; }

	/// <summary>
	/// Liefert oder setzt die Region in der der Verkäufer registriert ist
	/// </summary>
	[JsonProperty("Region")]
	public AmazonPayRegion Region { get; set; }

	/// <summary>
	/// Liefert oder setzt, ob die Testumgebung genutzt wird
	/// </summary>
	[JsonProperty(PropertyName = "UseSandbox")]
	public bool UseSandbox { get; set; }

	/// <summary>
	/// Liefert oder setzt, ob ausführliches Logging verwendet wird.
	/// </summary>
	/// <value>
	///   <c>true</c> wenn  ausführliches Logging verwendet wird; ansonsten, <c>false</c>.
	/// </value>
	[JsonProperty("UseExtendedLogging")]
	public bool UseExtendedLogging { get; set; }
}
