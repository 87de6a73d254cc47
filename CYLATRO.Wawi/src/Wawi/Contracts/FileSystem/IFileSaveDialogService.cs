using System.IO;

namespace CYLATRO.Wawi.Contracts.FileSystem
{
    /// <summary>
    /// Lets the user choose where to save a file.
    /// </summary>
    public interface IFileSaveDialogService
    {
        string DefaultFileName { get; set; }

        string DefaultExt { get; set; }

        /// <summary>
        /// The folder the dialog opens in; else the system's choice.
        /// </summary>
        string InitialDirectory { get; set; }

        /// <summary>
        /// The file types offered, as "description|pattern" pairs.
        /// </summary>
        string Filter { get; set; }

        /// <summary>
        /// Opens the dialog; true when a file was chosen.
        /// </summary>
        bool ShowDialog();

        FileInfo GetSelectedFile();
    }
}
