using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using WMS.Core;

namespace WMS.Controls
{
    /// <summary>
    /// The WMS text box: while it is empty it shows <see cref="LabelText"/> as a grey hint
    /// (the filter fields of the list views name their filter with it); on a touch workstation
    /// its number pad (<see cref="oNumpad"/>) opens below it while it has the focus.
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

        private readonly Popup oNumpadPopup = new Popup { Placement = PlacementMode.Bottom, StaysOpen = true };

        /// <summary>
        /// The number pad of the box: its digits go into the box, C empties it, OK closes it. It is
        /// visible only while it is open.
        /// </summary>
        public cylatroNumPad oNumpad { get; }

        /// <summary>
        /// While set, the box tells nobody that its text changed: the views set it while they fill
        /// the box themselves.
        /// </summary>
        public bool HandledEvents { get; set; }

        /// <summary>Takes only a number: digits, a decimal separator and a leading minus.</summary>
        public bool IsNumeric { get; set; }

        /// <summary>Takes only a date: digits and dots.</summary>
        public bool IsDate { get; set; }

        /// <summary>Opens the number pad whenever the box has the focus, also where the workstation uses no on-screen keyboard.</summary>
        public bool Numpad { get; set; }

        /// <summary>Where the number pad opens: below the box or above it.</summary>
        public KeyboardPosition KeyboardPosition
        {
            get { return oNumpadPopup.Placement == PlacementMode.Top ? KeyboardPosition.Top : KeyboardPosition.Bottom; }
            set { oNumpadPopup.Placement = value == KeyboardPosition.Top ? PlacementMode.Top : PlacementMode.Bottom; }
        }

        /// <summary>The text box itself (the scan field names its inner box so).</summary>
        public TextBox TextBox => this;

        public cylatroTextBox()
        {
            oNumpad = new cylatroNumPad { Visibility = Visibility.Collapsed };
            oNumpad.Key += (sender, e) => SelectedText = e.Key;
            oNumpad.Clear += (sender, e) => Clear();
            oNumpad.Close += (sender, e) => ZeigeNumpad(false);
            oNumpadPopup.PlacementTarget = this;
            oNumpadPopup.Child = oNumpad;
        }

        protected override void OnGotKeyboardFocus(System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            // As the scan field's on-screen keyboard: only where the workstation uses one.
            ZeigeNumpad(Numpad || GlobalWMS.Instance.nKeyboard == 1);
        }

        protected override void OnPreviewTextInput(System.Windows.Input.TextCompositionEventArgs e)
        {
            if ((IsNumeric || IsDate) && !Zulaessig(e.Text))
                e.Handled = true;
            base.OnPreviewTextInput(e);
        }

        /// <summary>Whether the typed text fits a number (<see cref="IsNumeric"/>) or a date (<see cref="IsDate"/>).</summary>
        private bool Zulaessig(string cText)
        {
            foreach (char c in cText)
            {
                bool bZulaessig = char.IsDigit(c) || (IsDate ? c == '.' : c == ',' || c == '.' || c == '-');
                if (!bZulaessig)
                    return false;
            }
            return true;
        }

        protected override void OnLostKeyboardFocus(System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            if (!oNumpad.IsKeyboardFocusWithin)
                ZeigeNumpad(false);
        }

        private void ZeigeNumpad(bool bZeigen)
        {
            oNumpad.Visibility = bZeigen ? Visibility.Visible : Visibility.Collapsed;
            oNumpadPopup.IsOpen = bZeigen;
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            if (!HandledEvents)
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
