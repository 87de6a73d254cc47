// Stand-in for DevExpress.Mvvm.UI.FolderBrowserDialogService (DevExpress MVVM): the system's folder dialog.
using System.Windows.Forms;

namespace DevExpress.Mvvm.UI
{
    /// <summary>
    /// A plain class here; the DevExpress one is a service attached in XAML.
    /// </summary>
    public class FolderBrowserDialogService : IFolderBrowserDialogService
    {
        public string StartPath { get; set; }

        public string ResultPath { get; private set; }

        public bool ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = StartPath })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                ResultPath = dialog.SelectedPath;
                return true;
            }
        }
    }
}
