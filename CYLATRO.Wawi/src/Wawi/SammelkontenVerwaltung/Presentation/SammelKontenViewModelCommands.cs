using System.Windows.Input;
using CYLATRO.Mvvm.Command;
using CYLATRO.Wawi.SammelkontenVerwaltung.Domain;

namespace CYLATRO.Wawi.SammelkontenVerwaltung.Presentation
{
    /// <summary>
    /// The commands of the collective accounts screen, on its model.
    /// </summary>
    public class SammelKontenViewModelCommands : ISammelKontenViewModelCommands
    {
        public SammelKontenViewModelCommands(SammelkontenVerwaltungModel model)
        {
            LoadSammelkontenCommand = new DelegateCommand(model.LoadSammelkonten);
        }

        public ICommand LoadSammelkontenCommand { get; }
    }
}
