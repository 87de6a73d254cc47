using System;
using System.Net;

namespace melveFen.Classes.Mail
{
	/// <summary>
	/// User name and password for the SMTP login, refused for GSSAPI and NTLM so that the client logs in with the
	/// plain methods (LOGIN, PLAIN) that the account name and password are meant for.
	/// </summary>
	public class BlockGSSAPINTLMCredential : ICredentialsByHost, ICredentials
	{
		private readonly NetworkCredential oCredential;

		public BlockGSSAPINTLMCredential(string cUser, string cPass)
		{
			oCredential = new NetworkCredential(cUser, cPass);
		}

		/// <summary>The user and the length of the password, for the error details.</summary>
		public string DebugInfo
		{
			get { return string.Format("Benutzer: {0}, Passwort: {1} Zeichen", oCredential.UserName, (oCredential.Password ?? string.Empty).Length); }
		}

		public NetworkCredential GetCredential(string host, int port, string authenticationType)
		{
			return IsBlocked(authenticationType) ? null : oCredential;
		}

		public NetworkCredential GetCredential(Uri uri, string authType)
		{
			return IsBlocked(authType) ? null : oCredential;
		}

		private static bool IsBlocked(string cAuthType)
		{
			return string.Equals(cAuthType, "gssapi", StringComparison.OrdinalIgnoreCase)
				|| string.Equals(cAuthType, "ntlm", StringComparison.OrdinalIgnoreCase)
				|| string.Equals(cAuthType, "negotiate", StringComparison.OrdinalIgnoreCase);
		}
	}
}
