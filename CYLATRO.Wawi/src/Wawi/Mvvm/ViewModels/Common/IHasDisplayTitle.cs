namespace CYLATRO.Wawi.Mvvm.ViewModels.Common
{
    /// <summary>
    /// A view model that shows a title.
    /// </summary>
    public interface IHasDisplayTitle
    {
    }
}
