using System;
using prireTec;
using melveFen.Classes.Update.Interface;
using btFy13pd5uf4WC4h18;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
	/// <summary>
	/// Dropt die abhängigkeit und löscht die spalte nach dem update
	/// </summary>
	public class DropKundeAktiv_1_6_0_0 : IPostUpdateTaskGui
	{
		public int Sort { get; } = int.MaxValue;
		public Version StartVersion { get; } = new Version(1, 6, 0, 0);

		public void Run(IntPtr ownerHandle)
		{

			string dropConstraints = Replacements.Replacement03205702;
			string dropColum = Replacements.Replacement03206078;
			DB.executeLongRunningCommandSQL(dropConstraints);
			DB.executeLongRunningCommandSQL(dropColum);
		}

		public void RunSilentForTester()
		{
			// Run never reads the handle, so passing IntPtr.Zero makes the tester path run the
			// same two statements.
			Run(IntPtr.Zero);
		}

	}
}
