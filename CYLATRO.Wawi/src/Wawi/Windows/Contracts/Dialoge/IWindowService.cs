namespace CYLATRO.Wawi.Windows.Contracts.Dialoge
{
    /// <summary>
    /// Opens the window of a view model.
    /// </summary>
    public interface IWindowService
    {
        IWindowBuilder<TViewModel> Builder<TViewModel>(object owner = null)
            where TViewModel : class;
    }
}
