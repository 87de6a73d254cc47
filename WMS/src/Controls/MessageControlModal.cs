using System.Windows.Input;
using System.Windows.Threading;
using WMS.Views;

namespace WMS.Controls
{
    /// <summary>
    /// Shows a <see cref="ModalUserControl"/> as the topmost overlay of the MainView and waits,
    /// with the dispatcher still running, until the dialog closes itself (a registered button,
    /// <see cref="CloseDialog"/>). The caller then reads the dialog's result.
    /// </summary>
    public class MessageControlModal
    {
        private DispatcherFrame oFrame;

        private ModalUserControl oControl;

        /// <summary>
        /// The main view whose overlay shows the dialog.
        /// </summary>
        public MainView MainView { get; private set; }

        public MessageControlModal(MainView oMain)
        {
            MainView = oMain;
        }

        /// <summary>
        /// Shows the dialog and returns its result once it is closed. Without bAutowidth the
        /// dialog is nSize wide; a closeable dialog also closes with Escape (result Abort).
        /// </summary>
        public ModalUserControl.ModalDialogResult ShowDialog(ModalUserControl oControl, bool bAutowidth = true, int nSize = 600, bool bCloseable = true, ColorMode eColorMode = ColorMode.Normal)
        {
            this.oControl = oControl;
            oControl.RegisterController(this);
            if (!bAutowidth)
            {
                oControl.Width = nSize;
            }

            if (bCloseable)
            {
                oControl.PreviewKeyDown += oControl_PreviewKeyDown;
            }

            MainView.ShowOverlay(oControl, bAutowidth, 1024, eColorMode);
            oFrame = new DispatcherFrame();
            Dispatcher.PushFrame(oFrame);
            return oControl.DialogResult;
        }

        private void oControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                oControl.DialogResult = ModalUserControl.ModalDialogResult.Abort;
                CloseDialog();
            }
        }

        /// <summary>
        /// Takes the dialog off the overlay and lets <see cref="ShowDialog"/> return.
        /// </summary>
        public void CloseDialog()
        {
            MainView.HideOverlay();
            if (oFrame != null)
            {
                oFrame.Continue = false;
                oFrame = null;
            }
        }
    }
}
