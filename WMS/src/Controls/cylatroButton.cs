/*
 * A Button that shows an image to the left of a wrapping text and can be disabled by a permission
 * flag. The Text and Image dependency properties push their values into the TextBlock and Image
 * built in the constructor. A coerce callback on IsEnabled combines the requested value with
 * PermissionNeeded. Changing PermissionNeeded coerces IsEnabled again.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WMS.Controls
{
    /// <summary>
    /// The WMS touch button: an image on the left and a text. While <see cref="PermissionNeeded"/>
    /// is set (the user lacks the right or licence for it) the button stays disabled.
    /// </summary>
    public class cylatroButton : Button
    {
        /// <summary>
        /// The callback writes into oText. oText is set in the constructor, which runs before any
        /// value can change, so the callback never sees null.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text), typeof(string), typeof(cylatroButton),
            new PropertyMetadata(null, (d, e) => ((cylatroButton)d).oText.Text = (string)e.NewValue));

        public static readonly DependencyProperty ImageProperty = DependencyProperty.Register(
            nameof(Image), typeof(ImageSource), typeof(cylatroButton),
            new PropertyMetadata(null, (d, e) => ((cylatroButton)d).oImageLeft.Source = (ImageSource)e.NewValue));

        /// <summary>
        /// Without this re-coercion, setting the flag would leave the button enabled until
        /// IsEnabled itself changed.
        /// </summary>
        public static readonly DependencyProperty PermissionNeededProperty = DependencyProperty.Register(
            nameof(PermissionNeeded), typeof(bool), typeof(cylatroButton),
            new PropertyMetadata(false, (d, e) => d.CoerceValue(IsEnabledProperty)));

        static cylatroButton()
        {
            // The effective value is the requested value and not PermissionNeeded. For example,
            // IsEnabled true with PermissionNeeded true gives false. Clearing the flag gives true
            // again, because WPF keeps the requested base value.
            IsEnabledProperty.OverrideMetadata(typeof(cylatroButton), new UIPropertyMetadata(true, null,
                (d, value) => (bool)value && !((cylatroButton)d).PermissionNeeded));
        }

        public cylatroButton()
        {
            oImageLeft = new Image { Width = 0, Margin = new Thickness(0, 0, 5, 0) };
            oText = new TextBlock { VerticalAlignment = VerticalAlignment.Center, TextWrapping = TextWrapping.Wrap };
            var oPanel = new StackPanel { Orientation = Orientation.Horizontal };
            oPanel.Children.Add(oImageLeft);
            oPanel.Children.Add(oText);
            Content = oPanel;
        }

        /// <summary>The image left of the text; its width is 0 until an image is set.</summary>
        public Image oImageLeft { get; }

        private TextBlock oText { get; }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public ImageSource Image
        {
            get { return (ImageSource)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public bool PermissionNeeded
        {
            get { return (bool)GetValue(PermissionNeededProperty); }
            set { SetValue(PermissionNeededProperty, value); }
        }
    }
}
