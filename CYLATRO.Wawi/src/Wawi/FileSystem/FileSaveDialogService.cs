/*
 * Wraps the WPF save-file dialog. The default name, extension, start folder and filter set
 * beforehand are passed to each new dialog, and GetSelectedFile reads the name kept from the last
 * confirmed call.
 */
using System.IO;
using CYLATRO.Wawi.Contracts.FileSystem;
using Microsoft.Win32;

namespace CYLATRO.Wawi.FileSystem
{
    /// <summary>
    /// The system's save-file dialog.
    /// </summary>
    public class FileSaveDialogService : IFileSaveDialogService
    {
        private string _fileName;

        public string DefaultFileName { get; set; }

        public string DefaultExt { get; set; }

        public string InitialDirectory { get; set; }

        public string Filter { get; set; }

        public bool ShowDialog()
        {
            // Null settings become empty strings before they reach the dialog.
            var dialog = new SaveFileDialog { FileName = DefaultFileName ?? string.Empty, DefaultExt = DefaultExt ?? string.Empty, Filter = Filter ?? string.Empty, InitialDirectory = InitialDirectory ?? string.Empty };
            if (dialog.ShowDialog() != true)
            {
                return false;
            }

            _fileName = dialog.FileName;
            return true;
        }

        public FileInfo GetSelectedFile()
        {
            // Null until a dialog has been confirmed.
            return _fileName == null ? null : new FileInfo(_fileName);
        }
    }
}
