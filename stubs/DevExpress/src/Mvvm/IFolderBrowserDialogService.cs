// Stand-in for DevExpress.Mvvm.IFolderBrowserDialogService (DevExpress MVVM): lets the user choose a folder.
namespace DevExpress.Mvvm
{
    public interface IFolderBrowserDialogService
    {
        string StartPath { get; set; }

        string ResultPath { get; }

        bool ShowDialog();
    }
}
