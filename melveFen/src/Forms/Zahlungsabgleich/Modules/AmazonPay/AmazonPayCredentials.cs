using System;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay;

/// <summary>
/// Anmeldedaten um mit der Amazon-Pay-API zu kommunizieren
/// </summary>
[Serializable]
[JsonObject(MemberSerialization.OptIn)]
internal class AmazonPayCredentials : CredentialBase
{
	/// <summary>
	/// Der private key.
	/// </summary>
	private string _privateKey;

	/// <summary>
	/// Initialisiert eine neue Instanz der <see cref="AmazonPayCredentials"/> Klasse.
	/// </summary>
	/// <param name="privateKey">Erzeugt Anmeldedaten mit dem angegebenen privatenKey.</param>
	[JsonConstructor]
	public AmazonPayCredentials([JsonProperty("PrivateKey")] string privateKey) => _privateKey = privateKey;

	/// <summary>
	/// Liefert oder setzt den privatenKey.
	/// </summary>
	[JsonProperty("PrivateKey")]
	public string PrivateKey
	{
		get => _privateKey;
		set => SetField(ref _privateKey, value);
	}

	/// <summary>
	/// Serialisiert dieses Objekt in eine JSON-kodierte Zeichenfolge.
	/// </summary>
	/// <returns>
	/// JSON-kodierte Zeichenfolge
	/// </returns>
	public string Serialize()
	{
		// An empty key serializes to an empty string instead of JSON, and Deserialize maps that
		// back to an empty key.
		return string.IsNullOrEmpty(PrivateKey) 
			? string.Empty 
			: JsonConvert.SerializeObject(this, CompactedOutputJsonSerializerSettings.Instance);
	}

	/// <summary>
	/// Deserialisiert die angegebene JSON-kodierte Zeichenfolge
	/// </summary>
	/// <param name="json">Die JSON-Zeichenfolge</param>
	/// <returns>
	/// Die deserialisierten AmazonPayCredentials
	/// </returns>
	public static AmazonPayCredentials Deserialize(string json)
	{
		if (string.IsNullOrEmpty(json))
			return new AmazonPayCredentials(string.Empty);

		// Only text that looks like a JSON object is parsed. Anything else, including JSON that
		// fails to parse, is taken as the bare key itself.
		if (json.StartsWith("{"))
		{
			try
			{
				return JsonConvert.DeserializeObject<AmazonPayCredentials>(json, CompactedOutputJsonSerializerSettings.Instance);
			}
			catch
			{
				// DEPRECATED migration
			}
		}

		// A stored value in the plain, non-JSON format becomes the key unchanged.
		return new AmazonPayCredentials(json);
	}
}
