/*
 * Exception for invalid mail-sending settings, built from a given message or wrapping an inner
 * exception with a fixed German message.
 */
using System;
using melveFen.Classes.Exceptions;

namespace melveFen.Classes.Mail.Exceptions
{
	public class InvalidMailSettingsExeption : SettingsException
	{
		public InvalidMailSettingsExeption(string message) : base(message)
		{
		}

		public InvalidMailSettingsExeption(Exception innerException)
			: base("Ungültige Einstellungen für den Mailversand", innerException)
		{
		}
	}
}
