using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Retouren.ViewModel.Einstellungen
{
    /// <summary>
    /// The condition being replaced, the conditions it may be replaced by, and the one chosen (at first the first of
    /// them).
    /// </summary>
    public class ArtikelZustandErsetzenItemViewModel
    {
        public ArtikelZustandErsetzenItemViewModel(ArtikelZustandErsetzenItem aktuellerZustand, IList<ArtikelZustandErsetzenItem> moeglicheZustaende)
        {
            AktuellerZustand = aktuellerZustand;
            MoeglicheZustaende = moeglicheZustaende;
            NeuerZustand = moeglicheZustaende.FirstOrDefault();
        }

        public ArtikelZustandErsetzenItem AktuellerZustand { get; }

        public IList<ArtikelZustandErsetzenItem> MoeglicheZustaende { get; }

        public ArtikelZustandErsetzenItem NeuerZustand { get; set; }
    }
}
