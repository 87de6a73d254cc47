namespace CYLATRO.Mvvm.ViewModel
{
    /// <summary>
    /// A view model that a view binds to.
    /// </summary>
    public interface IViewModel
    {
    }
}
