/*
 * Carries one YouTubeInfo, set in the constructor and readable or replaceable through Info.
 */
namespace WMS.Controls.YouTubeMisc
{
    public class YouTubeResultEventArgs
    {
        public YouTubeInfo Info { get; set; }

        public YouTubeResultEventArgs(YouTubeInfo info)
        {
            this.Info = info;
        }
    }
}
