using System.Net.Mail;

namespace melveFen.Classes.Mail
{
	/// <summary>
	/// The SMTP client that the mailers send through.
	/// </summary>
	public class SmtpClientEx : SmtpClient
	{
		public SmtpClientEx(string cHost)
			: base(cHost)
		{
		}

		public SmtpClientEx(string cHost, int nPort)
			: base(cHost, nPort)
		{
		}
	}
}
