using System.Collections.ObjectModel;
using System.Windows.Input;
using prireTec.classes.solsaTec;

namespace melveFen.WPF.Login
{
    /// <summary>
    /// What a login validator reads and sets on its view model.
    /// </summary>
    public interface ILoginViewModel
    {
        bool UseEncryptedPassword { get; set; }
        bool UseSaveProfileAfterLogin { get; set; }
        ObservableCollection<RegistryProfilModel> ProfileList { get; }
        RegistryProfilModel CurrentSelectedProfile { get; set; }
        ObservableCollection<cylatroMandant> TorsatornList { get; }
        cylatroMandant CurrentSelectedMandant { get; set; }
        ObservableCollection<cylatroWarenlager> WarenlagerList { get; set; }
        cylatroWarenlager CurrentSelectedWarenlager { get; set; }
        string Benutzername { get; set; }
        string Password { get; set; }
        ICommand LoginCommand { get; }

        void RefreshProfileList();
    }
}
