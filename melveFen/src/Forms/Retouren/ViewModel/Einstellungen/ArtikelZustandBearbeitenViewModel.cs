using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Forms.Retouren.ViewModel.Einstellungen
{
    /// <summary>
    /// An item condition (tZustand) in the conditions' settings, with its name in the standard language.
    /// </summary>
    public class ArtikelZustandBearbeitenViewModel
    {
        public ArtikelZustandBearbeitenViewModel(ZustandKey id, string standardBezeichnung)
        {
            Id = id;
            StandardBezeichnung = standardBezeichnung;
        }

        public ZustandKey Id { get; }

        public string StandardBezeichnung { get; set; }

        public override string ToString() => StandardBezeichnung;
    }
}
