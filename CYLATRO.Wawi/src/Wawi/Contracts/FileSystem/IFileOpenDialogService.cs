using System.IO;

namespace CYLATRO.Wawi.Contracts.FileSystem
{
    /// <summary>
    /// Lets the user choose a file to open.
    /// </summary>
    public interface IFileOpenDialogService
    {
        bool MultiSelect { get; set; }

        /// <summary>
        /// The file types offered, as "description|pattern" pairs.
        /// </summary>
        string Filter { get; set; }

        /// <summary>
        /// The file chosen by the last <see cref="ShowDialog"/>.
        /// </summary>
        FileInfo File { get; }

        /// <summary>
        /// Opens the dialog in <paramref name="initialDirectory"/>; true when a file was chosen.
        /// </summary>
        bool ShowDialog(string initialDirectory);
    }
}
