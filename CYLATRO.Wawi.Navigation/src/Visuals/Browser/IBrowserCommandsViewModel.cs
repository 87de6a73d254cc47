namespace CYLATRO.Wawi.Navigation.Visuals.Browser
{
    using CYLATRO.Wawi.Contracts.Application;
    using CYLATRO.Wawi.Contracts.Dialog;
    using CYLATRO.Wawi.Mvvm.ViewModels;
    using System.Collections.ObjectModel;
    
    /// <summary>
    /// Contains all commands of the browser.
    /// </summary>
    public interface IBrowserCommandsViewModel : 
        ICloseAware, 
        IWawiViewModel, 
        IRequestClose,
        IContent
    {
        /// <summary>
        /// Gets the commands.
        /// </summary>
        ObservableCollection<IBrowserCommandViewModel> Commands { get; }
    }
}
