/*
 * Holds checked SMTP settings: sender, Bcc list, server, port, TLS flag and credentials. The
 * constructor turns a missing or invalid sender, or a failing Bcc string, into a
 * SettingsException. It then attaches all inputs as debug data to any exception before rethrowing
 * it. Default uses the company's own mail settings when such a record exists and falls back to the
 * global mail settings otherwise, with a different wrapping exception for each source.
 */
using System;
using System.Net.Mail;
using melveFen.Classes.Exceptions;
using melveFen.Classes.Mail.Exceptions;
using melveFen.Classes.Mail.Messages;
using prireTec;
using prireTec.classes.solsaTec;
using lormeDor;
using lormeDor.Extensions;
namespace melveFen.Models.Mail
{
	public class MailEinstellungen
	{
		public readonly MailAddress oFrom;
		public readonly MailAddressCollection oBcc_list = new MailAddressCollection();
		public readonly string cSMTPServer;
		public readonly int nPort;
		public bool bUseTLS;
		public readonly string cUserName;
		public readonly string cPassword;

		public MailEinstellungen(string cFrom, string cBcc, string cSMTPServer, int nPort, bool bUseTLS, string cUserName, string cPassword)
		{
			try
			{
				if (string.IsNullOrEmpty(cFrom))
				{
					throw new SettingsException("Kein Absender hinterlegt.");
				}
				try
				{
					this.oFrom = new MailAddress(cFrom);
				}
				catch (Exception exceptionFrom)
				{
					throw new SettingsException("Ungültiger Absender hinterlegt.", exceptionFrom);
				}
				try
				{
					// Any exception from adding the Bcc string becomes a SettingsException that
					// keeps the original as its inner exception.
					this.oBcc_list.AddRange(cBcc);
				}
				catch (Exception _exception)
				{
					throw new SettingsException("Ungültiger Bcc-Empfänger hinterlegt.", _exception);
				}
				this.cSMTPServer = cSMTPServer;
				this.nPort = nPort;
				this.bUseTLS = bUseTLS;
				this.cUserName = cUserName;
				this.cPassword = cPassword;
			}
			catch (Exception _exception)
			{
				_exception.AddDebugInformation("cFrom", cFrom);
				_exception.AddDebugInformation("cBcc", cBcc);
				_exception.AddDebugInformation("cSMTPServer", cSMTPServer);
				_exception.AddDebugInformation("nPort", nPort);
				_exception.AddDebugInformation("bUseTLS", bUseTLS);
				_exception.AddDebugInformation("cUserName", cUserName);
				// Only the password length, or a marker when it is empty, is attached, so the
				// password itself stays out of the debug data.
				_exception.AddDebugInformation("cPassword", string.IsNullOrEmpty(cPassword) ? "<leer>" : cPassword.Length.ToString());
				// A bare throw keeps the original stack trace while carrying the added debug data.
				throw;
			}
		}

		public static MailEinstellungen Default(int kFirma)
		{
			cylatroFirmamaileinstellung oFirmaMailEinstellung = cylatroFirmamaileinstellung.FetchSingle(kFirma);
			// A null record or a kFirma of zero or less counts as having no company settings, so
			// the global settings below are used.
			if (oFirmaMailEinstellung != null && oFirmaMailEinstellung.kFirma > 0)
			{
				try
				{
					return new MailEinstellungen(oFirmaMailEinstellung.cMailAdresse, oFirmaMailEinstellung.cBCC, oFirmaMailEinstellung.cSMTPServer, oFirmaMailEinstellung.nPort, oFirmaMailEinstellung.nSecure != 0, oFirmaMailEinstellung.cBenutzerName, oFirmaMailEinstellung.cPass);
				}
				catch (Exception _exception)
				{
					throw new InvalidFirmaMailSettingsException(_exception);
				}
			}
			try
			{
				cylatroMailversand oMailversand = cylatroMailversand.Instance;
				// TLS is on only when cTLS is exactly Y; the user name and password are taken from
				// the POP3 fields.
				return new MailEinstellungen(oMailversand.cMail, oMailversand.cBCC, oMailversand.cServerSMTP, oMailversand.nPortNrSMTP, oMailversand.cTLS == "Y", oMailversand.cBenutzerPOP3, oMailversand.cPasswortPOP3);
			}
			catch (Exception _exception)
			{
				throw new InvalidMailSettingsExeption(_exception);
			}
		}

		public static MailEinstellungen Default(cylatroFirma oFirma)
		{
			return MailEinstellungen.Default((int) oFirma.kFirma);
		}
	}
}
