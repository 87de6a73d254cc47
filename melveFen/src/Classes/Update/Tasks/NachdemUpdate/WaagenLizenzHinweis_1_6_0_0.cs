/*
 * Shows one notice after the update to 1.6.0.0. Run ignores the progress reporter and passes the
 * product area, headline and body texts from WaagenLizenzHinweis to the framework's standard HTML
 * template.
 */
using System;
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
	/// <summary>
	/// Hinweis, dass Waagenlizenzen wieder möglich sind.
	/// </summary>
	internal class WaagenLizenzHinweis_1_6_0_0 : IPostVersionedUpdateTask
	{
		public int Sort { get; } = 1;

		public Version StartVersion { get; } = new Version(1, 6, 0, 0);

		public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
		{
			meldungsFramework.SetMessageWithStandardHtmlTemplate(UpdateResources.WaagenLizenzHinweis_UpdateMessage_Produkt_Bereich, UpdateResources.WaagenLizenzHinweis_Message_HeadLine, UpdateResources.WaagenLizenzHinweis_UpdateMessage_Text, "");
		}
	}
}
