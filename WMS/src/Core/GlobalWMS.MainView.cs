using System.Collections.Generic;
using WMS.Controls.YouTubeMisc;
using WMS.Views;

namespace WMS.Core
{
    public partial class GlobalWMS
    {
        /// <summary>
        /// The main view of the window; the views and dialogs show their overlays on it.
        /// </summary>
        public MainView MainView
        {
            get { return (MainView)oMainView; }
            set { oMainView = value; }
        }

        // Kept as object, not as MainView: GlobalWMS then loads where WPF's assemblies are absent (its tests under mono).
        private object oMainView;

        /// <summary>
        /// The help videos that the views' help buttons offer (read when asked for, so that GlobalWMS loads where WPF's
        /// assemblies are absent: the videos' buttons are an enum of a WPF control).
        /// </summary>
        public List<YouTubeInfo> lYouTubeInfos => YouTubeVideoUrls.setVideoUrls();
    }
}
