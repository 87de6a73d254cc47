/*
 * Holds the settings of one PayPal account, read and written as JSON by Newtonsoft.Json with the
 * keys fixed by the JsonProperty attributes.
 */
using System;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal;

[Serializable]
internal sealed class PayPalAccountSettings
{
	[JsonProperty("Username")]
	public string Username { get; set; }

	[JsonProperty("Signature")]
	public string Signature { get; set; }

	[JsonProperty("UseSandbox")]
	public bool UseSandbox { get; set; }

	[JsonProperty("ExtendedLogging")]
	public bool ExtendedLogging { get; set; }

	[JsonProperty("IgnoreMollieTransactions")]
	public bool IgnoreMollieTransactions { get; set; }

	/// <summary>
	/// Gives empty username and signature with every flag off; PayPalModul.Anlegen uses this to
	/// start a new account.
	/// </summary>
	public PayPalAccountSettings()
		: this(string.Empty, string.Empty, useSandbox: false, extendedLogging: false, ignoreMollieTransactions: false)
	{
	}

	/// <summary>
	/// Json.NET calls this constructor when deserializing and matches each parameter to a JSON key
	/// by its JsonProperty name.
	/// </summary>
	[JsonConstructor]
	public PayPalAccountSettings([JsonProperty("Username")] string username, [JsonProperty("Signature")] string signature, [JsonProperty("UseSandbox")] bool useSandbox, [JsonProperty("ExtendedLogging")] bool extendedLogging, [JsonProperty("IgnoreMollieTransactions")] bool ignoreMollieTransactions)
	{
		Username = username;
		Signature = signature;
		UseSandbox = useSandbox;
		ExtendedLogging = extendedLogging;
		IgnoreMollieTransactions = ignoreMollieTransactions;
	}
}
