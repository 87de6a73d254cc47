using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WMS.Controls
{
    /// <summary>
    /// The WMS text box: while it is empty it shows <see cref="LabelText"/> as a grey hint
    /// (the filter fields of the list views name their filter with it).
    /// </summary>
    public class cylatroTextBox : TextBox
    {
        public static readonly DependencyProperty LabelTextProperty = DependencyProperty.Register(
            nameof(LabelText), typeof(string), typeof(cylatroTextBox),
            new PropertyMetadata(null, (d, e) => ((cylatroTextBox)d).ZeigeHinweis()));

        public string LabelText
        {
            get { return (string)GetValue(LabelTextProperty); }
            set { SetValue(LabelTextProperty, value); }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            ZeigeHinweis();
        }

        /// <summary>
        /// The hint lies in the background while there is no text; the text itself replaces it.
        /// </summary>
        private void ZeigeHinweis()
        {
            if (string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(LabelText))
            {
                Background = new VisualBrush(new TextBlock { Text = LabelText, Foreground = Brushes.Gray })
                {
                    Stretch = Stretch.None,
                    AlignmentX = AlignmentX.Left
                };
            }
            else
            {
                ClearValue(BackgroundProperty);
            }
        }
    }
}
