namespace CYLATRO.Wawi.Navigation.Visuals.Browser
{
    using CYLATRO.Mvvm.ViewModel;
    using CYLATRO.Wawi.Style.Controls.Iconic;
    using System.ComponentModel;
    using System.Windows.Input;

    /// <summary>
    /// Defines the command as part of the browser.
    /// </summary>
    public interface IBrowserCommandViewModel :
        INotifyPropertyChanged,
        IViewModel,
        ICleanup,
        INotifyPropertyChanging
    {
        /// <summary>
        /// Gets the font icon.
        /// </summary>
        FontIcons FontIcon { get; }
        
        /// <summary>
        /// Gets the command.
        /// </summary>
        ICommand Command { get; }
    }
}
