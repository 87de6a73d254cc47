/*
 * Shows one tutorial video as a tile with its thumbnail and name, and plays its storyboard
 * animations when the mouse enters or leaves. The Info setter fills the tile, so it must be set
 * before the play button is used. Play first raises SelectedEvent with the current Info and then
 * opens a Viewer dialog on the embed URL.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using WMS.Controls.YouTubeMisc;
using WMS.Views;
 
namespace WMS.Controls
{
    public partial class YouTubeResultControl
    {

        public event SelectedEventHandler SelectedEvent;

        public YouTubeResultControl(MainView oMain) :base(oMain)
        {
            InitializeComponent();
            this.MouseEnter += delegate
            {
                // TryFindResource returns null when no such storyboard exists, so a theme without
                // it simply shows no hover animation.
                var animation = TryFindResource("OnMouseEnter") as Storyboard;

                if (animation != null)
                    animation.Begin(this);
            };

            this.MouseLeave += delegate
            {
                var animation = TryFindResource("OnMouseLeave") as Storyboard;

                if (animation != null)
                    animation.Begin(this);
            };

        }

        private void viewer_ClosedEvent(object sender, EventArgs e)
        {
            Close();
        }

        protected virtual void OnSelectedEvent(YouTubeResultEventArgs e)
        {
            // Guards against raising the event when nobody has subscribed.
            if (SelectedEvent != null)
                SelectedEvent(this, e);
        }

        string ImageUrl
        {
            set
            {
                // RelativeOrAbsolute lets the thumbnail be a web address or a relative resource
                // path.
                var image = new BitmapImage(new System.Uri(value, System.UriKind.RelativeOrAbsolute));
                imageMain.Source = image;
            }
        }

        private YouTubeInfo info;

        public YouTubeInfo Info
        {
            get { return info; }
            set
            {
                info = value;
                // Reads value.ThumbNailUrl, so assigning null throws here.
                ImageUrl = info.ThumbNailUrl;
                lblDragMode.Content = Info.cName;
            }
        }

        private void btnPlay_Click(object sender, RoutedEventArgs e)
        {
            OnSelectedEvent(new YouTubeResultEventArgs(Info));

            var viewer = new Viewer(Info.cName) {VideoUrl = Info.EmbedUrl};
            ShowDialog(viewer, false, 400, false, ColorMode.Normal);
        }
    }
}
