/*
 * Always posts one fixed update message built from three resource strings. It reads no data and
 * reports no progress.
 */
using System;
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;

namespace melveFen.Classes.Update.Tasks.VordemUpdate
{
    public class MobileAppRemoveOldApp_1_6_0_0 : IPreVersionedUpdateTask
    {
        /// <summary>
        /// The task sorts at 0 and applies from StartVersion 1.6.0.0.
        /// </summary>
        public int Sort => 0;

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework, IntPtr owner)
        {
            meldungsFramework.SetMessageWithStandardHtmlTemplate(
                UpdateResources.MobileAppRemoveOldApp_UpdateMessage_Produkt_Bereich,
                UpdateResources.MobileAppRemoveOldApp_UpdateMessage_HeadLine,
                UpdateResources.MobileAppRemoveOldApp_UpdateMessage_Text
            );
        }

        public Version StartVersion => new Version(1, 6, 0, 0);
    }
}
