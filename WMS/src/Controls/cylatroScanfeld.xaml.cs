/*
 * Wraps a TextBox as a scan field. It passes the box's text-change and focus events on to
 * subscribers, and it raises a barcode event when Return or Tab is pressed. Clicks on the grid and
 * focus arriving on the control are sent on into the TextBox. Handlers are attached on Loaded and
 * detached on Unloaded, so a control that is reloaded keeps working. The last key pressed is kept
 * so that the preview-lost-focus handler can keep focus in the field after a scan ends with Return
 * or Tab.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System;
using System.Windows;
using WMS.Core;
using WMS.Functions;

namespace WMS.Controls
{
	/// <summary>
	/// Interaktionslogik für cylatroScanfeld.xaml
	/// </summary>
	public partial class cylatroScanfeld
	{
	    public delegate void MyTextChanged(object sender, TextChangedEventArgs e);
		public delegate void MyTextFocus(object sender, RoutedEventArgs e);
		public delegate void MyBarcode(object sender, BarcodeEventArgs e);

		/// <summary>
		/// Set on every KeyDown. The preview-lost-focus handler resets it to None after it blocks
		/// one focus move, so only the move that directly follows a Return or Tab is held back.
		/// </summary>
		protected Key LastKey;

	    public TextBox TextBox => tbMain;

	    public string Text
		{
			get { return TextBox.Text;}
			set { TextBox.Text = value;}
		}

	    public string LabelText
		{
			// The label is stored in the TextBox's Tag. A Tag that is not a string makes this cast
			// throw.
			get { return (string) TextBox.Tag; }
			set { TextBox.Tag = value; }
		}

		private MyTextChanged _textEvent;
    	public event MyTextChanged TextChanged
		{
			add
			{
				MyTextChanged textChanged;
				// Lock-free subscribe: it combines the handler with the delegate just read, and
				// CompareExchange stores the result only if the field still holds that delegate.
				// Otherwise it loops with the newer value, so handlers added at the same time are
				// not lost.
				MyTextChanged current = _textEvent;
				do
				{
					textChanged = current;
					MyTextChanged value2 = (MyTextChanged)System.Delegate.Combine(textChanged, value);
					current = System.Threading.Interlocked.CompareExchange<MyTextChanged>(ref this._textEvent, value2, textChanged);
				} while ((object)current != (object)textChanged);
			}
			remove
			{
				MyTextChanged textChanged;
				MyTextChanged current = _textEvent;
				do
				{
					textChanged = current;
					MyTextChanged value2 = (MyTextChanged)System.Delegate.Remove(textChanged, value);
					current = System.Threading.Interlocked.CompareExchange<MyTextChanged>(ref this._textEvent, value2, textChanged);
				} while ((object)current != (object)textChanged);
			}
		}

		private MyTextFocus _focusEvent;
		/// <summary>
		/// Same compare-and-swap add and remove as TextChanged, applied to the focus delegate.
		/// </summary>
		public event MyTextFocus TextFocus
		{
			add
			{
				MyTextFocus telFocus;
				MyTextFocus current = _focusEvent;
				do
				{
					telFocus = current;
					MyTextFocus value2 = (MyTextFocus)System.Delegate.Combine(telFocus, value);
					current = System.Threading.Interlocked.CompareExchange(ref this._focusEvent, value2, telFocus);
				} while ((object)current != (object)telFocus);
			}
			remove
			{
				MyTextFocus telFocus;
				MyTextFocus current = _focusEvent;
				do
				{
					telFocus = current;
					MyTextFocus value2 = (MyTextFocus)System.Delegate.Remove(telFocus, value);
					current = System.Threading.Interlocked.CompareExchange(ref this._focusEvent, value2, telFocus);
				} while ((object)current != (object)telFocus);
			}
		}

        MyBarcode _barcodeEvent;
        /// <summary>
        /// Same compare-and-swap pattern for the barcode delegate, which tbMain_KeyDown invokes.
        /// </summary>
        public event MyBarcode Barcode
		{
			add
			{
				MyBarcode barcode;
				MyBarcode current = _barcodeEvent;
				do
				{
					barcode = current;
					MyBarcode value2 = (MyBarcode)System.Delegate.Combine(barcode, value);
					current = System.Threading.Interlocked.CompareExchange(ref this._barcodeEvent, value2, barcode);
				} while ((object)current != (object)barcode);
			}
			remove
			{
				MyBarcode barcode;
				MyBarcode current = _barcodeEvent;
				do
				{
					barcode = current;
					MyBarcode value2 = (MyBarcode)System.Delegate.Remove(barcode, value);
					current = System.Threading.Interlocked.CompareExchange(ref this._barcodeEvent, value2, barcode);
				} while ((object)current != (object)barcode);
			}
		}

        public KeyboardPosition KeyboardPosition { get; set; }

        public cylatroScanfeld()
		{
			this.InitializeComponent();
			LastKey = Key.None;
			Focus(); // Focus auf den UC, damit das Control erscheint
			// GotFocus is first attached here and attached again in Loaded.
			GotFocus += UserControl_GotFocus;
			Loaded += UserControl_Loaded;
			Unloaded += UserControl_Unloaded;
		}

	    #region user
	    void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// Event auf UC
			GotFocus -= UserControl_GotFocus;
			GotFocus += UserControl_GotFocus;

			// event Klicks
			oGrid.MouseLeftButtonDown += Grid_MouseLeftButtonDown;

			// Event Textbox
			tbMain.TextChanged += tbMain_TextChanged;
			tbMain.GotFocus += tbMain_GotFocus;
			tbMain.KeyDown += tbMain_KeyDown;
		}

	    /// <summary>
	    /// The UserControl GotFocus handler is attached again on Loaded, so after an unload
	    /// and reload it still forwards focus to the TextBox.
	    /// </summary>
	    void UserControl_Unloaded(object sender, RoutedEventArgs e)
		{
			// Event auf UC
			GotFocus -= UserControl_GotFocus;

			// event Klicks
			oGrid.MouseLeftButtonDown -= Grid_MouseLeftButtonDown;

			// Event Textbox
			tbMain.TextChanged -= tbMain_TextChanged;
			tbMain.GotFocus -= tbMain_GotFocus;
			tbMain.KeyDown -= tbMain_KeyDown;
		}
		#endregion

        public void SetFocus()
        {
            TextBox.Focus();
        }

        #region Textbox Events

		private void tbMain_TextChanged(object sender, TextChangedEventArgs e)
		{
            if (_textEvent != null)
            {
                _textEvent(sender, e);
            }
		}

		private void tbMain_GotFocus(object sender, RoutedEventArgs e)
		{
			if (_focusEvent != null)
			{
				_focusEvent(sender, e);
			}

			// A keyboard setting of 1 turns on the touch-screen keyboard. onTop is set before
			// OnGotFocus so that the keyboard opens at this control's KeyboardPosition.
			if (GlobalWMS.Instance.nKeyboard == 1)
			{
			    cylatroTouchScreenKeyboard.onTop = KeyboardPosition == KeyboardPosition.Top;
				cylatroTouchScreenKeyboard.OnGotFocus(sender, e);
			}
		}
		#endregion

		#region Grid Events
		private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
            SetFocus();
		}
        #endregion

		#region UserControl Events

		private void UserControl_GotFocus(object sender, RoutedEventArgs e)
		{
            SetFocus();
		}
		#endregion

		#region KeyDown
		private void tbMain_KeyDown(object sender, KeyEventArgs e)
        {
			LastKey = e.Key;

            // LastKey = Key.Enter oder LastKey = Key.Tab
			if (e.Key == Key.Return || e.Key == Key.Tab)
			{
				// The text is only changed when someone listens for barcodes. Stripping
				// apostrophes turns "12'34" into "1234". Assigning Text raises TextChanged as
				// well, before the Barcode event.
				if (_barcodeEvent != null)
				{
					// Wenn Barcode dann '-Zeichen ersetzen
					tbMain.Text = tbMain.Text.Replace("'", "");

                    // Key enthält enen Barcode (auch nur ein Buchstabe möglich)
                    _barcodeEvent(sender, new BarcodeEventArgs {Code = Text});
				}
			}

			// focus

			TextBox.Focus();
		}

		/// <summary>
		/// Marking PreviewLostKeyboardFocus as handled cancels the focus change in WPF. After a
		/// scan ended by Tab or Return, this keeps the cursor in the field.
		/// </summary>
		private void tbMain_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			if (sender is UIElement && e.NewFocus is UIElement)
			{
				var currentElement = (UIElement)sender;
				var newFocusElement = (UIElement)e.NewFocus;

				// Moves between this element and its own ancestors or descendants are never
				// blocked. Only a move to an unrelated element is considered.
				if (!currentElement.IsAncestorOf(newFocusElement) && !newFocusElement.IsAncestorOf(currentElement))
				{
					if (LastKey == Key.Tab || LastKey == Key.Return)
					{
						e.Handled = true;
						LastKey = Key.None;
					}
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// Carries the scanned text. It is read from Text after the apostrophes have been removed.
	/// </summary>
	public class BarcodeEventArgs : EventArgs
	{
		public string Code { get; set; }
	}
}
