using WindowsTaskDialog;

namespace privaNix
{
    /// <summary>
    /// The program's task dialogs: preset dialogs of the task dialog library and showing them over the program's window.
    /// </summary>
    public static class cylatroTaskDialog
    {
        /// <summary>A new dialog for work in progress, with a progress bar.</summary>
        public static TaskDialog DefaultProgress => new TaskDialog { ShowProgressBar = true };

        /// <summary>Shows the dialog modally; returns the id of the button that closed it.</summary>
        public static int Show(TaskDialog oTaskDialog)
        {
            return oTaskDialog.Show(System.Windows.Forms.Form.ActiveForm);
        }
    }
}
