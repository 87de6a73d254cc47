/*
 * Generic bank contact whose UpdateFromOther copies Beschreibung and Bezeichnung from another
 * contact of type T; subclasses can override it to copy more.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Models
{
    public class ZahlungsabgleichBankkontakt<T> : ZahlungsabgleichBankkontakt where T : IZahlungsabgleichBankkontakt
    {
        public virtual void UpdateFromOther(T other)
        {
            this.Beschreibung = other.Beschreibung;
            this.Bezeichnung  = other.Bezeichnung;
        }
    }
}
