using System.Windows.Input;

namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    /// <summary>
    /// A button of a dialog.
    /// </summary>
    public class DialogCommandViewModel : IDialogCommandViewModel
    {
        public DialogCommandViewModel(string text)
        {
            Text = text;
        }

        /// <summary>A button that does nothing but answer; the cancel button is the answer when the window is closed.</summary>
        public DialogCommandViewModel(string text, bool isCancelButton)
            : this(text)
        {
            IsCancel = isCancelButton;
        }

        /// <summary>A button that runs <paramref name="command" /> (none: it only answers).</summary>
        public DialogCommandViewModel(string text, ICommand command)
            : this(text)
        {
            Command = command;
        }

        /// <summary>
        /// A button that runs <paramref name="command" />; a close command closes the dialog once its controller agrees,
        /// the default one answers the Enter key.
        /// </summary>
        public DialogCommandViewModel(string text, ICommand command, bool isCloseCommand, bool isDefault)
            : this(text)
        {
            Command = command;
            IsCloseCommand = isCloseCommand;
            IsDefault = isDefault;
        }

        /// <summary>
        /// A button with its kind; <paramref name="diagnosticsTracking" />: its presses are counted for the usage
        /// statistics; <paramref name="hitSelectsActiveControl" />: a press first takes the input of the dialog's active control.
        /// </summary>
        public DialogCommandViewModel(string text, ICommand command, bool isCloseCommand = false, bool isDefault = false, bool isCancel = false,
            bool diagnosticsTracking = true, bool hitSelectsActiveControl = false)
            : this(text, command, isCloseCommand, isDefault)
        {
            IsCancel = isCancel;
            DiagnosticsTracking = diagnosticsTracking;
            HitSelectsActiveControl = hitSelectsActiveControl;
        }

        public string Text { get; }

        public bool DiagnosticsTracking { get; } = true;

        public bool HitSelectsActiveControl { get; }

        public ICommand Command { get; }

        public bool IsCloseCommand { get; private set; }

        public bool IsDefault { get; }

        public bool IsCancel { get; private set; }

        /// <summary>The "Schließen" button: closes the dialog, nothing more.</summary>
        public static DialogCommandViewModel CloseCommand()
        {
            return new DialogCommandViewModel("Schließen") { IsCloseCommand = true };
        }

        /// <summary>The "Abbrechen" button.</summary>
        public static DialogCommandViewModel CancelCommand()
        {
            return new DialogCommandViewModel("Abbrechen") { IsCancel = true };
        }
    }
}
