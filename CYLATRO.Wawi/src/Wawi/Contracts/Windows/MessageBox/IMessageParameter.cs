using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts.Windows.Dialog;

namespace CYLATRO.Wawi.Contracts.Windows.MessageBox
{
    /// <summary>
    /// The fixed settings of one message window: its text and title, buttons and icon, the answer it gives and whether
    /// the user may hide it under its key (the sales window's "invoice corrected" notice).
    /// </summary>
    public interface IMessageParameter
    {
        string Message { get; }

        string Titel { get; }

        MessageBoxButton Button { get; }

        MessageBoxIcon Icon { get; }

        DialogResult DialogResult { get; }

        MessageBoxAutoHideMode MessageBoxAutoHideMode { get; }

        MessageBoxAutoHideKey MessageBoxAutoHideKey { get; }
    }
}
