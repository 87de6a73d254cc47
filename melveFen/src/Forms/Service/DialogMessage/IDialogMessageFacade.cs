using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;

namespace melveFen.Forms.Service.DialogMessage;

/// <summary>
/// Provides methods for displaying dialog messages and error messages to the user.
/// </summary>
public interface IDialogMessageFacade
{
    /// <summary>
    /// Displays a message to the user and saves it to logging.
    /// </summary>
    /// <param name="message">The message to display.</param>
    void Show(string message);

    /// <summary>
    /// Displays an error message to the user and saves it to logging.
    /// </summary>
    /// <param name="message">The error message to display.</param>
    void ShowError(string message);

    /// <summary>
    /// Displays an error message with a caption to the user and saves it to logging.
    /// </summary>
    /// <param name="caption">The caption for the error message.</param>
    /// <param name="message">The error message to display.</param>
    void ShowError(string caption, string message);

    /// <summary>
    /// Shows an error message to the user indicating insufficient rights for a specific action.
    /// </summary>
    /// <param name="rechtEnum">The user right required for the action.</param>
    void ShowRightsError(BenutzerRecht rechtEnum);

    /// <summary>
    /// Displays a question message box to the user and saves it to logging.
    /// </summary>
    /// <param name="message">The question message to display.</param>
    /// <returns>
    /// A <see cref="DialogResult"/> value that indicates the user's response to the question.
    /// </returns>
    DialogResult Question(string message);
}
