using System.Windows.Input;

namespace CYLATRO.Wawi.SammelkontenVerwaltung.Presentation
{
    /// <summary>
    /// The commands of the collective accounts screen.
    /// </summary>
    public interface ISammelKontenViewModelCommands
    {
        /// <summary>Reads the collective accounts anew.</summary>
        ICommand LoadSammelkontenCommand { get; }
    }
}
