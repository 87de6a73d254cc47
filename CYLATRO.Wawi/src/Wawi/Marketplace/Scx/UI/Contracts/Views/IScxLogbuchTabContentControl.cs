using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Wawi.Style.Controls;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.Views
{
    /// <summary>
    /// The SCX tab of the log book dialog.
    /// </summary>
    public interface IScxLogbuchTabContentControl
    {
        string Header { get; }

        CylatroUserControl GetControl();

        ViewModelBase Model();
    }
}
