/*
 * Exception for invalid company mail settings, built either from a message or by wrapping an
 * underlying cause.
 */
using melveFen.Classes.Exceptions;

namespace melveFen.Classes.Mail.Exceptions
{
	internal class InvalidFirmaMailSettingsException : SettingsException
	{
		public InvalidFirmaMailSettingsException(string message)
			: base(message)
		{
		}
		public InvalidFirmaMailSettingsException(System.Exception innerException)
			: base("Ungültige Einstellungen für den Mailversand", innerException)
		{
		}
	}
}
