/*
 * Stores a new password on a credentials module and sets its PasswordChanged flag.
 */
using System.Runtime.CompilerServices;
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich
{
	internal static class SaveableCredentialsExtensions
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SavePassword(this ISaveableCredentials modul, string password)
		{
			// A null module or a blank or whitespace-only password is ignored, so the stored
			// password and flag stay untouched.
			if (modul == null || string.IsNullOrWhiteSpace(password))
			{
				return;
			}

			modul.Password = password;
			modul.PasswordChanged = true;
		}
	}
}
