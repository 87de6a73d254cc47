using System.Windows.Forms;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Shows a folder browser dialog; the chosen folder stays readable after it closed.
    /// </summary>
    public class ShowDialogOfFolderBrowserDialogCaller : IShowDialogOfFolderBrowserDialogCaller
    {
        public DialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                DialogResult result = dialog.ShowDialog();
                SelectedPath = dialog.SelectedPath;
                return result;
            }
        }

        public string SelectedPath { get; private set; }
    }
}
