namespace melveFen.Forms.Retouren.ViewModel.Einstellungen
{
    /// <summary>
    /// What the replace dialog shows: the condition to delete with its replacement.
    /// </summary>
    public class ArtikelZustandErsetzenViewModel
    {
        public ArtikelZustandErsetzenViewModel(ArtikelZustandErsetzenItemViewModel zuLoeschenderZustand)
        {
            ZuLoeschenderZustand = zuLoeschenderZustand;
        }

        public ArtikelZustandErsetzenItemViewModel ZuLoeschenderZustand { get; }
    }
}
