/*
 * Shows a standard-template update message about the mobile app change, tied to the running
 * application's major and minor version.
 */
namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
	using System;
	using System.Reflection;
	using melveFen.Classes.Update.Interface;
	using melveFen.Classes.Update.Resources;

	public class MobileAppUmstellungMajorVersion : IPostVersionedUpdateTask
	{
		public int Sort => 0;

		public Version StartVersion
		{
			get
			{
				var currentVersion = (Assembly.GetEntryAssembly() ?? Assembly.GetAssembly(typeof(MobileAppUmstellungMajorVersion))).GetName().Version;
				return new Version(currentVersion.Major, currentVersion.Minor);
			}
		}

		public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
		{
			meldungsFramework.SetMessageWithStandardHtmlTemplate(
				UpdateResources.MobileAppUmstellungMajorVersion_UpdateMessage_Produkt_Bereich,
				UpdateResources.MobileAppUmstellungMajorVersion_UpdateMessage_HeadLine,
				UpdateResources.MobileAppUmstellungMajorVersion_UpdateMessage_Text,
				string.Empty);
		}
	}
}
