namespace CYLATRO.Mvvm.ViewModels
{
    /// <summary>
    /// A view model of the older kind, hosted in a WinForms control.
    /// </summary>
    public interface IDeprecatedViewModel
    {
    }
}
