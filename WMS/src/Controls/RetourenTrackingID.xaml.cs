/*
 * Modal dialog that lists the given return labels and asks for a tracking ID and a shipping
 * method. OK, or Tab or Return in either box once both boxes hold non-blank text, copies both
 * texts into SelectedTrackingId and SelectedVersandart and closes with an OK result. Cancel closes
 * without setting them.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using WMS.Retouren.ViewModels;

namespace WMS.Controls
{
	public partial class RetourenTrackingID : ModalUserControl
	{
		public RetourenTrackingID(List<RetourenEtiketten> pakete)
		{
			InitializeComponent();

			Pakete = pakete;
			lvItems.ItemsSource = Pakete;
			Focusable = true;
			TrackingID.Focusable = true;
			Loaded += MessageControl_Loaded;
		}

		public string SelectedVersandart { get; set; }
		public string SelectedTrackingId { get; set; }
		public List<RetourenEtiketten> Pakete { get; set; }

		private void MessageControl_Loaded(object sender, RoutedEventArgs e)
		{

			Keyboard.Focus(TrackingID);
			TrackingID.Focus();
			//#################### WORKAROUND FÜR PROBLEM LEERES FELD BEIM start von ERSATZSTÜCKEN!!!
			Keyboard.Focus(TrackingID);
			TrackingID.Focus();
		}

		private void BtOk_OnClick(object sender, RoutedEventArgs e)
		{
			// Copies the raw texts. Unlike the key handlers, this path does no blank check or
			// trim.
			SelectedTrackingId = TrackingID.Text;
			SelectedVersandart = Versandart.Text;
			DialogResult = ModalDialogResult.OK;
			Close();
		}

		private void BtCancel_OnClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void TrackingID_OnKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Tab || e.Key == Key.Return)
			{
				if (TrackingID.Text.Trim().Length > 0 && Versandart.Text.Trim().Length > 0)
				{
					SelectedTrackingId = TrackingID.Text;
					SelectedVersandart = Versandart.Text;
					DialogResult = ModalDialogResult.OK;
					Close();
				}
			}

			// KeyDown runs before the pressed key's character reaches the box, so the button state
			// reflects the text from before this key.
			btOk.IsEnabled = (TrackingID.Text.Trim().Length > 0 && Versandart.Text.Trim().Length > 0);
		}

		private void Versandart_OnKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Tab || e.Key == Key.Return)
			{
				if (TrackingID.Text.Trim().Length > 0 && Versandart.Text.Trim().Length > 0)
				{
					SelectedTrackingId = TrackingID.Text;
					SelectedVersandart = Versandart.Text;
					DialogResult = ModalDialogResult.OK;
					Close();
				}
			}

			// Same rule as the tracking box, so either field can confirm the dialog.
			btOk.IsEnabled = (TrackingID.Text.Trim().Length > 0 && Versandart.Text.Trim().Length > 0);
		}
	}
}
