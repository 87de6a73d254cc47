using System.Collections.Generic;

namespace prireTec.classes.Models.Artikeldetails.StuecklisteKonfigurator
{
    /// <summary>
    /// Die Komponenten der Stückliste eines Artikels in ihrer Reihenfolge; merkt sich, ob sie geändert wurden.
    /// </summary>
    public class StuecklistenKomponentenContainer
    {
        private readonly List<StuecklistenKomponente> _komponenten = new List<StuecklistenKomponente>();

        public StuecklistenKomponentenContainer(IEnumerable<StuecklistenKomponente> komponenten)
        {
            _komponenten.AddRange(komponenten);
        }

        public IReadOnlyList<StuecklistenKomponente> StuecklistenKomponenten => _komponenten;

        /// <summary>Ob Komponenten hinzugefügt oder entfernt wurden, seit sie gelesen oder geschrieben wurden.</summary>
        public bool IstGeaendert { get; set; }

        public void AddRange(IEnumerable<StuecklistenKomponente> komponenten)
        {
            _komponenten.AddRange(komponenten);
            IstGeaendert = true;
        }

        public void Clear()
        {
            _komponenten.Clear();
            IstGeaendert = true;
        }
    }
}
