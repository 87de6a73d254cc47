/*
 * Plain mutable data holder with five fields. Each is exposed by a get/set property that does no
 * checking, so null strings and any decimal value are kept exactly as given.
 */
namespace drariLin.Model
{
    public class InventurZaehlung
    {
        private string _cEingabe;
        private decimal _fMenge;
        private string _cCharge;
        private string _cMHD;
        private int _kArtikel;

        public string cEingabe { get => _cEingabe; set => _cEingabe = value; }
        /// <summary>
        /// The quantity is decimal here, while InventurZaehlungMDE uses float, so copying between
        /// the two needs an explicit conversion.
        /// </summary>
        public decimal fMenge { get => _fMenge; set => _fMenge = value; }
        public string cCharge { get => _cCharge; set => _cCharge = value; }
        public string cMHD { get => _cMHD; set => _cMHD = value; }
        public int kArtikel { get => _kArtikel; set => _kArtikel = value; }
    }
}
