/*
 * Builds the fixed list of tutorial videos for the help selection. Each entry takes a video ID,
 * turns it into a watch link, an embed link and a thumbnail link, and adds a display name and the
 * cylatroYouTubeSelection.eButtons values it is listed under.
 */
using System.Collections.Generic;

namespace WMS.Controls.YouTubeMisc
{
    /// <summary>
    /// Data for one video tile; YouTubeResultControl shows ThumbNailUrl and cName and plays
    /// EmbedUrl.
    /// </summary>
    public class YouTubeInfo
    {
        public string LinkUrl { get; set; }
        public string EmbedUrl { get; set; }
        public string ThumbNailUrl { get; set; }
        /// <summary>
        /// The selection buttons this video belongs to; a video can appear under several buttons,
        /// and a button can have several videos.
        /// </summary>
        public cylatroYouTubeSelection.eButtons[] eButtonList { get; set; }
        public string cName { get; set; }
    }

    class YouTubeVideoUrls
    {
        /// <summary>
        /// Returns a new list on each call, in the order written, which is presumably the order in
        /// which entries are shown.
        /// </summary>
        public static List<YouTubeInfo> setVideoUrls()
        {
            // Wareneingang, for example, is listed under four entries. The same video ID is used
            // twice, with two different names and buttons.
            var oVideoInfo = new List<YouTubeInfo>
                                 {
                                     createYouTubeInfo("oC0eI8pNHaA", "EazyShipping", cylatroYouTubeSelection.eButtons.EazyShipping),
                                     createYouTubeInfo("fNGiAM95UA8", "Versandboxen", cylatroYouTubeSelection.eButtons.BoxenVerpacken, cylatroYouTubeSelection.eButtons.BoxenFüllen),
                                     createYouTubeInfo("mvMA8ONcucA", "Einlagerung", cylatroYouTubeSelection.eButtons.Wareneingang, cylatroYouTubeSelection.eButtons.Freier_Wareneingang, cylatroYouTubeSelection.eButtons.Mobile_App),
                                     createYouTubeInfo("YimDD6sM5vA", "WE Lieferant", cylatroYouTubeSelection.eButtons.Wareneingang),
                                     createYouTubeInfo("xDjgh9YRlWI", "WE Bestellung", cylatroYouTubeSelection.eButtons.Wareneingang),
                                     createYouTubeInfo("XA_-K_BZCTw", "Wareneingang", cylatroYouTubeSelection.eButtons.Wareneingang),                                    
                                     createYouTubeInfo("gLiawot4bnU", "Neue Artikel anlegen", cylatroYouTubeSelection.eButtons.Freier_Wareneingang, cylatroYouTubeSelection.eButtons.ArtikelÜbersicht),
                                     createYouTubeInfo("mSH6aLto0RM", "Freier WE", cylatroYouTubeSelection.eButtons.Freier_Wareneingang),
                                     createYouTubeInfo("QK99bB_YNAQ", "Inventur", cylatroYouTubeSelection.eButtons.Inventur),
                                     createYouTubeInfo("M9vqAv3YIgs", "Inventur ohne MobileApp", cylatroYouTubeSelection.eButtons.Inventur),
                                     createYouTubeInfo("M9vqAv3YIgs", "Einrichtung Mobile Webserver", cylatroYouTubeSelection.eButtons.Mobile_App)
                                 };



            return oVideoInfo;
        }

        /// <summary>
        /// cVideoUrl holds only the video ID, which is joined into three URL forms; with no buttons
        /// passed, params gives an empty array, not null.
        /// </summary>
        private static YouTubeInfo createYouTubeInfo(string cVideoUrl, string cName, params cylatroYouTubeSelection.eButtons[] eButtons)
        {
            var info = new YouTubeInfo
                              {
                                  LinkUrl = "http://www.youtube.com/watch?v=" + cVideoUrl,
                                  ThumbNailUrl = "http://img.youtube.com/vi/" + cVideoUrl + "/2.jpg",
                                  EmbedUrl = "http://www.youtube.com/embed/" + cVideoUrl,
                                  cName = cName,
                                  eButtonList = eButtons
                              };
            return info;
        }
    }
}
