using System.Collections.Generic;
using System.IO;

namespace CYLATRO.Wawi.Contracts.UiServices
{
    /// <summary>
    /// The dialogs of the desktop program.
    /// </summary>
    public interface IUiDialogService
    {
        /// <summary>
        /// The files the user chose, starting in <paramref name="initialDirectory" /> and showing the files of
        /// <paramref name="filter" />; none when the user cancels.
        /// </summary>
        IEnumerable<FileInfo> ShowOpenFileDialog(string initialDirectory, string filter);

        /// <summary>
        /// The file the user chose to save to, as <see cref="ShowOpenFileDialog" /> starts and filters; null when the
        /// user cancels.
        /// </summary>
        FileInfo ShowSaveFileDialog(string initialDirectory, string filter);

        CloseResult ShowMessageDialog(string title, string message, MessageIcon icon, MessageButton button);
    }
}
