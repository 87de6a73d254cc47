using System;

using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
	/// <summary>
	/// Hinweis, dass die Bits für erstellt / bearbeitet etc angepasst werden mussten. Nur bei einzelnen Kunden relevant, da Classic nicht alle Statis und Bits benutzen wird
	/// </summary>
	public class PicklistenTypUmstellungRoko_1_6_0_0 : IPostVersionedUpdateTask
	{
		/// <summary>
		/// Sort 1 puts this notice after tasks with Sort 0 that share the same start version.
		/// </summary>
		public int Sort { get; } = 1;

		public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
		{
			// Shows a notice only; no data is changed.
			meldungsFramework.SetMessageWithStandardHtmlTemplate(UpdateResources.PicklistenTypUmstellungRoko_UpdateMessage_Produkt_Bereich,
				UpdateResources.PicklistenTypUmstellungRoko_UpdateMessage_HeadLine, UpdateResources.PicklistenTypUmstellungRoko_UpdateMessage_Text, "");
		}

		public Version StartVersion { get; } = new Version(1, 6, 0, 0);
	}
}
