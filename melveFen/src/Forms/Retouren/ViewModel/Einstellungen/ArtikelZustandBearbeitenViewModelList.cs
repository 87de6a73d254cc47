using System.ComponentModel;

namespace melveFen.Forms.Retouren.ViewModel.Einstellungen
{
    /// <summary>
    /// The item conditions that the conditions' settings show.
    /// </summary>
    public class ArtikelZustandBearbeitenViewModelList : BindingList<ArtikelZustandBearbeitenViewModel>
    {
    }
}
