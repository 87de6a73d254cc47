/*
 * Wraps the private key in a small JSON object so it can be stored as a single string and read
 * back later.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Models
{
	[Serializable]
	[JsonObject(MemberSerialization.OptIn)]
	internal class AmazonPayCredentials
	{
		/// <summary>
		/// Uses invariant culture and compact output, and skips unknown JSON members so that extra
		/// fields do not make parsing fail.
		/// </summary>
		private static readonly JsonSerializerSettings _jsonSettings = new JsonSerializerSettings
		{
			Culture = CultureInfo.InvariantCulture,
			Formatting = Formatting.None,
			NullValueHandling = NullValueHandling.Ignore,
			MissingMemberHandling = MissingMemberHandling.Ignore
		};
		
		private string _privateKey;


		/// <summary>
		/// Only this member is serialized because of the opt-in setting, so output looks like
		/// {"PrivateKey":"..."}.
		/// </summary>
		[JsonProperty(nameof(PrivateKey))]
		public string PrivateKey
		{
			get => _privateKey;
			set => _privateKey = value;
		}
		
		public string ToJsonString()
			=> JsonConvert.SerializeObject(this, _jsonSettings);

		/// <summary>
		/// Returns false with null credentials when the deserializer throws or yields null.
		/// </summary>
		public static bool TryParseJson(string json, out AmazonPayCredentials credentials)
		{
			try
			{
				credentials = JsonConvert.DeserializeObject<AmazonPayCredentials>(json, _jsonSettings);
				
				if (credentials != null)
				{
					return true;
				}
			}
			catch (Exception)
			{
			}
			credentials = null;
			return false;
		}
	}
}
