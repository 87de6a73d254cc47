/*
 * Holds one decimal value behind a plain property with no checks, which starts at zero.
 */
namespace melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen
{
    public class GutscheinPosition
    {
        #region Fields

        private decimal _wert;

        #endregion

        #region Properties

        public decimal Wert
        {
            get => _wert;
            set => _wert = value;
        }


        #endregion
    }
}
