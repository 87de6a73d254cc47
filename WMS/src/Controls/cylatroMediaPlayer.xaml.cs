/*
 * Plays one media URL in a WPF MediaElement with play/pause, a time slider, a volume slider and a
 * close button. The constructor sets the source in manual mode and starts playback at once.
 * oMediaPlayer_MediaOpened then reads the total length, creates a one-second DispatcherTimer and
 * enables both sliders. Each tick writes the playback position into the time slider as a fraction
 * of the total length, and releasing the mouse on that slider seeks by the inverse calculation.
 * Play and Pause keep IsPlaying, the button image and the timer in step, and closing stops the
 * timer before hiding the overlay.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using WMS.Core;

namespace WMS.Controls
{
    #region cylatroMediaPlayer.xaml.cs

    /// <summary>
    ///     Represents a media player.
    /// </summary>
    public partial class cylatroMediaPlayer
    {
        #region Fields

        /// <summary>
        ///     Total time of the currently played media.
        /// </summary>
        private TimeSpan TotalTime;

        /// <summary>
        ///     Timer video time.
        /// </summary>
        private DispatcherTimer timerVideoTime;

        #endregion

        #region Properties

        /// <summary>
        ///     Determines whether this instance is playing.
        /// </summary>
        /// <value><c>true</c> if this instance is playing; otherwise, <c>false</c>.</value>
        public bool IsPlaying { get; set; }

        #endregion

        /// <summary>
        ///     Initializes a new instance of the <see cref="cylatroMediaPlayer" /> class.
        /// </summary>
        /// <param name="cUrl">The media url.</param>
        public cylatroMediaPlayer(string cUrl)
        {
            InitializeComponent();

            oMediaPlayer.Source = new Uri(cUrl);
            // Play, Pause and Volume changes from code require Manual; under the other behaviors
            // the MediaElement refuses to be controlled this way.
            oMediaPlayer.LoadedBehavior = MediaState.Manual;
            oMediaPlayer.Loaded += oMediaPlayer_Loaded;

            // Both sliders stay disabled until oMediaPlayer_MediaOpened knows the media length.
            sliderTime.IsEnabled = false;
            sliderVolume.IsEnabled = false;

            // Passing true as handledEventsToo makes the handler run even though the Slider marks
            // the mouse-up as handled after a thumb drag; without it, seeking after a drag would
            // not fire.
            sliderTime.AddHandler(MouseLeftButtonUpEvent, 
                new MouseButtonEventHandler(timeSlider_MouseLeftButtonUp), true);

            // Playback starts before the media has opened, so timerVideoTime is still null here
            // and Play skips starting it.
            Play();
        }

        #region Player controls

        /// <summary>
        ///     Plays and pauses the media.
        /// </summary>
        public void PlayToggle()
        {
            if (!IsPlaying) this.Play();
            else this.Pause();
        }

        /// <summary>
        ///     Plays the media.
        /// </summary>
        public void Play()
        {
            IsPlaying = true;

            this.oMediaPlayer.Play();
            // The volume is taken from the volume slider on every play.
            this.oMediaPlayer.Volume = sliderVolume.Value;

            SetPlayImage("pause");

            if (timerVideoTime != null) this.timerVideoTime.Start();
        }

        /// <summary>
        ///     Pause the media.
        /// </summary>
        public void Pause()
        {
            IsPlaying = false;

            this.oMediaPlayer.Pause();
            // Stopping the timer freezes the time slider while paused.
            if (timerVideoTime != null) this.timerVideoTime.Stop();

            SetPlayImage("play");
        }

        /// <summary>
        ///     Sets the right play image.
        /// </summary>
        /// <param name="cName">The artwork file name.</param>
        protected void SetPlayImage(string cName)
        {
            var source = new BitmapImage();
            source.BeginInit();
            // The name selects a PNG under the theme's player resources through a pack URI, so
            // "pause" shows the pause artwork while playing and "play" while paused.
            source.UriSource = new Uri(string.Format("pack://application:,,,/WMS;component/Theme/Resources/Player/{0}.png", cName));
            source.EndInit();
            btnPlayImage.Source = source;
        }

        #endregion

        #region Player events

        private void oMediaPlayer_Loaded(object sender, RoutedEventArgs e)
        {
            // Hides the loading indicator once the element is loaded.
            oLoader.Visibility = Visibility.Hidden;
        }

        private void ButtonPlay_Click(object sender, RoutedEventArgs e)
        {
            this.PlayToggle();
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            // Stopping the timer first ends slider updates; it is still null if the player closes
            // before the media opened.
            if (timerVideoTime != null) this.timerVideoTime.Stop();

            GlobalWMS.Instance.MainView.HideOverlay(false);
        }

        private void SeekToMediaPosition(object sender, RoutedPropertyChangedEventArgs<double> args)
        {
            // Here the slider value is read as milliseconds after truncation to int: a value of
            // 1500 gives a position of 1.5 seconds.
            int nSliderValue = (int)this.sliderTime.Value;

            TimeSpan ts = new TimeSpan(0, 0, 0, 0, nSliderValue);

            this.oMediaPlayer.Position = ts;
        }

        // media loaded
        private void oMediaPlayer_MediaOpened(object sender, RoutedEventArgs e)
        {
            this.TotalTime = this.oMediaPlayer.NaturalDuration.TimeSpan;

            // A new timer is created each time media opens; its ticks run on the UI thread, so
            // they can write to the slider directly.
            this.timerVideoTime = new DispatcherTimer();
            this.timerVideoTime.Interval = TimeSpan.FromSeconds(1);
            this.timerVideoTime.Tick += timer_Tick;
            this.timerVideoTime.Start();

            sliderTime.IsEnabled = this.oMediaPlayer.IsLoaded;
            sliderVolume.IsEnabled = this.oMediaPlayer.IsLoaded;
        }

        // updates the time slider with the current position
        private void timer_Tick(object sender, EventArgs e)
        {
            var dura = this.oMediaPlayer.NaturalDuration;

            TimeSpan ts = dura.TimeSpan;

            // Both checks avoid dividing by zero while the length is unknown. Example: at 30 s of
            // 120 s the slider gets 0.25.
            if (ts.TotalSeconds > 0 && this.TotalTime.TotalSeconds > 0)
            {
                // for the Slider
                this.sliderTime.Value = this.oMediaPlayer.Position.TotalSeconds / this.TotalTime.TotalSeconds;
            }
        }

        private void ChangeMediaVolume(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.oMediaPlayer.Volume = sliderVolume.Value;
        }

        private void timeSlider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.TotalTime.TotalSeconds > 0)
            {
                // Inverse of the tick calculation: a value of 0.25 on 120 s seeks to 30 s; nothing
                // happens while the length is unknown.
                oMediaPlayer.Position = TimeSpan.FromSeconds(sliderTime.Value * this.TotalTime.TotalSeconds);
            }
        }

        #endregion
    }

    #endregion
}
