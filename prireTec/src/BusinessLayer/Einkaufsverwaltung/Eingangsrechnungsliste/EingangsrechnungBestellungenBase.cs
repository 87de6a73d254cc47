using System;

namespace prireTec.BusinessLayer.Einkaufsverwaltung.Eingangsrechnungsliste
{
    /// <summary>
    /// A supplier order that an incoming invoice settles.
    /// </summary>
    public class EingangsrechnungBestellungenBase : EinkaufListenzeile
    {
        public string EigeneBestellnummer { get; set; }

        public string Fremdbelegnummer { get; set; }
    }
}
