/*
 * Wraps the WPF open-file dialog from Microsoft.Win32. The properties set before ShowDialog shape
 * the dialog, and after a confirmed dialog File holds the chosen file.
 */
using System.IO;
using CYLATRO.Wawi.Contracts.FileSystem;
using Microsoft.Win32;

namespace CYLATRO.Wawi.FileSystem
{
    /// <summary>
    /// The system's open-file dialog.
    /// </summary>
    public class FileOpenDialogService : IFileOpenDialogService
    {
        public bool MultiSelect { get; set; }

        public string Filter { get; set; }

        public FileInfo File { get; private set; }

        public bool ShowDialog(string initialDirectory)
        {
            var dialog = new OpenFileDialog { InitialDirectory = initialDirectory, Multiselect = MultiSelect, Filter = Filter ?? string.Empty };
            // ShowDialog returns a nullable bool, and both false and null count as cancel.
            if (dialog.ShowDialog() != true)
            {
                return false;
            }

            File = new FileInfo(dialog.FileName);
            return true;
        }
    }
}
