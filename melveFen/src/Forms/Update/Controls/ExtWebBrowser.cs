/*
 * A browser control that navigates on construction and resends a request once with headers
 * carrying the client user agent.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace melveFen.Forms.Update.Controls
{
	public partial class ExtWebBrowser : WebBrowser
	{
		/// <summary>
		/// Set after a rewritten request is sent, so the resent navigation passes through instead
		/// of looping.
		/// </summary>
		private bool bUserAgentDone;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExtWebBrowser()
		{
			DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(ExtBrowser_DocumentCompleted);
			Navigate(StaticHelper.GetTranslation(151880));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExtBrowser_Navigating(object pDisp, ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers, ref bool Cancel)
		{
			if (!bUserAgentDone)
			{
				Headers = Headers?.ToString() + StaticHelper.GetTranslation(827868) + valbeRex.Classes.VersionClient.UserAgent + StaticHelper.GetTranslation(86142);
				Headers = Headers?.ToString() + StaticHelper.GetTranslation(827896);
				bUserAgentDone = true;
				// Cancels the original request; the same target is navigated again with the
				// extended headers.
				Cancel = true;
				Navigate((string)URL, (string)TargetFrameName, (byte[])PostData, (string)Headers);
			}
			else
			{
				bUserAgentDone = false;
			}
		}
	}
}
