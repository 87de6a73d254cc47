using CYLATRO.Data.Contracts.Keys;
using melveFen.Forms.Retouren.Einstellungen;
using melveFen.Forms.Retouren.ViewModel.Einstellungen;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Retouren.Einstellungen
{
    /// <summary>
    /// Opens the item conditions' settings (036 CYLATRO_ArtikelZustandEinstellungen) with the conditions of tZustand and
    /// their names in the standard language.
    /// </summary>
    public static class ArtikelZustandController
    {
        public static void Run()
        {
            var lZustaende = new ArtikelZustandBearbeitenViewModelList();
            foreach (cylatroZustand oZustand in cylatroZustandList.FindAll())
            {
                lZustaende.Add(new ArtikelZustandBearbeitenViewModel(new ZustandKey(oZustand.kZustand), oZustand.Name));
            }
            using (var form = new ArtikelZustaende(lZustaende))
            {
                form.ShowDialog();
            }
        }
    }
}
