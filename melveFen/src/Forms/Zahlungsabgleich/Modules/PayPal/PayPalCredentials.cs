/*
 * Holds the PayPal password as credentials and converts it to and from compact JSON. Deserialize
 * accepts JSON or a bare password: text starting with "{" is parsed as JSON, while a parse failure
 * or any other text becomes the password itself, and null or empty text gives an empty password.
 */
using System;
using Newtonsoft.Json;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal;

[Serializable]
internal sealed class PayPalCredentials : CredentialBase
{
	private string _password;

	[JsonProperty("Password")]
	public string Password
	{
		get
		{
			return _password;
		}
		set
		{
			SetField(ref _password, value, "Password");
		}
	}

	[JsonConstructor]
	public PayPalCredentials([JsonProperty("Password")] string password)
	{
		// Sets the field directly rather than through the setter's SetField call.
		_password = password;
	}

	public string Serialize()
	{
		return JsonConvert.SerializeObject(this, CompactedOutputJsonSerializerSettings.Instance);
	}

	public static PayPalCredentials Deserialize(string json)
	{
		if (string.IsNullOrEmpty(json))
		{
			return new PayPalCredentials(string.Empty);
		}
		if (json.StartsWith("{"))
		{
			try
			{
				return JsonConvert.DeserializeObject<PayPalCredentials>(json, CompactedOutputJsonSerializerSettings.Instance);
			}
			catch
			{
			}
		}
		return new PayPalCredentials(json);
	}
}
