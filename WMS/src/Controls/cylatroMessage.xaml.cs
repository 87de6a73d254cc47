/*
 * Shows a colored notification text that fades in and out by animating the opacity of oWrapper
 * through one reused storyboard. Message reads and writes the text block, MessageType picks the
 * foreground and background colors, and setting Visible starts a show or hide animation. Every
 * Visible change first stops and empties the shared storyboard, so a new animation replaces
 * whatever was running.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using WMS.Core;
namespace WMS.Controls
{
    #region cylatroMessage.xaml.cs

    /// <summary>
    ///     Represents a message.
    /// </summary>
    public partial class cylatroMessage
    {
        #region Fields

        /// <summary>
        ///     The story board storyboard.
        /// </summary>
        protected Storyboard storyboard;

        #endregion

        #region Properties

        /// <summary>
        ///     Sets the visibility of the message.
        /// </summary>
        /// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
        public bool Visible
        {
            set
            {
                // Stop acts on the storyboard last begun as controllable on oWrapper; clearing the
                // children afterwards lets the shared storyboard be rebuilt for the new state.
                this.storyboard.Stop(this.oWrapper);
                this.storyboard.Children.Clear();

                var duration = TimeSpan.FromMilliseconds(500);

                if (value)
                {
                    // The fade-in runs from 0 to 0.95 opacity in 500 ms, so the message never
                    // becomes fully opaque.
                    var animationFadeIn = new DoubleAnimation
                        {
                            From = 0,
                            To = 0.95,
                            Duration = new Duration(duration),
                        };

                    // The fade-out waits 8 seconds from the start of the storyboard, so the
                    // message stays visible for about 8 seconds and is gone after 8.5.
                    var animationFadeOut = new DoubleAnimation
                        {
                            From = 0.95,
                            To = 0,
                            Duration = new Duration(duration),
                            BeginTime = TimeSpan.FromSeconds(8)
                        };

                    // The animation names oWrapper as its target; that name is resolved in the
                    // scope of the object passed to Begin.
                    Storyboard.SetTargetName(animationFadeIn, oWrapper.Name);
                    Storyboard.SetTargetProperty(animationFadeIn, new PropertyPath(OpacityProperty));
                    this.storyboard.Children.Add(animationFadeIn);
                    this.storyboard.Begin(oWrapper);

                    Storyboard.SetTargetName(animationFadeOut, oWrapper.Name);
                    Storyboard.SetTargetProperty(animationFadeOut, new PropertyPath(OpacityProperty));
                    this.storyboard.Children.Add(animationFadeOut);
                    // Beginning again with both children restarts the timeline, so the fade-in
                    // runs once more together with the delayed fade-out, now controllable so that
                    // a later Visible change can stop it.
                    this.storyboard.Begin(oWrapper, true);
                }
                else
                {
                    // Hiding fades from the current opacity rather than from 0.95, so a message
                    // cut off midway does not jump before it fades.
                    var animationFadeOut = new DoubleAnimation
                        {
                            From = this.oWrapper.Opacity,
                            To = 0,
                            Duration = new Duration(duration)
                        };

                    Storyboard.SetTargetName(animationFadeOut, oWrapper.Name);
                    Storyboard.SetTargetProperty(animationFadeOut, new PropertyPath(OpacityProperty));
                    this.storyboard.Children.Add(animationFadeOut);
                    this.storyboard.Begin(oWrapper, true);
                }
            }
        }

        /// <summary>
        ///     Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message
        {
            get { return this.oMessage.Text; }
            set { this.oMessage.Text = value; }
        }

        /// <summary>
        ///     Sets the type of the message.
        /// </summary>
        /// <value>The type of the message.</value>
        public MessageType MessageType
        {
            set
            {
                // Only Error, Warning and Success set colors; any other value leaves the previous
                // colors in place.
                switch (value)
                {
                    case MessageType.Error:
                        this.oMessage.Foreground = new SolidColorBrush(Colors.White);
                        this.oWrapper.Background = new SolidColorBrush(Color.FromRgb(199, 14, 14));
                        break;

                    case MessageType.Warning:
                        this.oMessage.Foreground = new SolidColorBrush(Color.FromRgb(105, 105, 0));
                        this.oWrapper.Background = new SolidColorBrush(Color.FromRgb(253, 196, 0));
                        break;

                    case MessageType.Success:
                        this.oMessage.Foreground = new SolidColorBrush(Colors.White);
                        this.oWrapper.Background = new SolidColorBrush(Color.FromRgb(14, 173, 0));
                        break;
                }
            }
        }

        #endregion

        /// <summary>
        ///     Initializes a new instance of the <see cref="cylatroMessage" /> class.
        /// </summary>
        public cylatroMessage()
        {
            InitializeComponent();
            
            // One storyboard is kept for the control's lifetime; the Visible setter relies on it
            // being non-null.
            storyboard = new Storyboard();
        }
    }

    #endregion
}
