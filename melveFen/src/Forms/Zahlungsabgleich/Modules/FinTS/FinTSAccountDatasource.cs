/*
 * Holds the values one FinTS account dialog edits. Each property reads and writes through
 * NotificationObject's Get and Set, passing its own name as a string.
 */
using CYLATRO.Domain.Base;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS
{
	public class FinTSAccountDatasource : NotificationObject
	{
		private bool hasPassword;

		private string password;

		private string passwordGroupBoxDisplayString;

		private bool vorgemerkteUmsaetzeAbholen;

		public string Password
		{
			get
			{
				return Get(password, "Password");
			}
			set
			{
				Set(ref password, value, "Password");
			}
		}

		public bool VorgemerkteUmsaetzeAbholen
		{
			get
			{
				return Get(vorgemerkteUmsaetzeAbholen, "VorgemerkteUmsaetzeAbholen");
			}
			set
			{
				Set(ref vorgemerkteUmsaetzeAbholen, value, "VorgemerkteUmsaetzeAbholen");
			}
		}

		public bool HasPassword
		{
			get
			{
				return Get(hasPassword, "HasPassword");
			}
			set
			{
				Set(ref hasPassword, value, "HasPassword");
			}
		}

		public string PasswordGroupBoxDisplayString
		{
			get
			{
				return Get(passwordGroupBoxDisplayString, "PasswordGroupBoxDisplayString");
			}
			set
			{
				Set(ref passwordGroupBoxDisplayString, value, "PasswordGroupBoxDisplayString");
			}
		}

		/// <summary>
		/// HasPassword and the caption come from the caller. Password is not set here, so it starts
		/// null until the user or the binder fills it.
		/// </summary>
		public FinTSAccountDatasource(bool hasPassword, bool vorgemerkteUmsaetze, string passwordGroupBoxLabel)
		{
			HasPassword = hasPassword;
			PasswordGroupBoxDisplayString = passwordGroupBoxLabel;
			VorgemerkteUmsaetzeAbholen = vorgemerkteUmsaetze;
		}
	}
}
