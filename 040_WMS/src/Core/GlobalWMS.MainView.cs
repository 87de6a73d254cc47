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
        public MainView MainView { get; set; }

        /// <summary>
        /// The help videos that the views' help buttons offer.
        /// </summary>
        public List<YouTubeInfo> lYouTubeInfos { get; } = YouTubeVideoUrls.setVideoUrls();
    }
}
