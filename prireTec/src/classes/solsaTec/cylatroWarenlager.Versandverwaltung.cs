namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Art des Lagers, nach der die Versandverwaltung entscheidet, ob der Packtisch für das Lager startet.
    /// </summary>
    public partial class cylatroWarenlager
    {
        /// <summary>Die Lagerarten mit den Nummern der Texte der Lagereinstellungen (EinstellungenLagerResources.eWarenLagerTypen_*).</summary>
        public enum eWarenLagerTypen
        {
            STANDARDLAGER = 0,
            FULFILLMENT = 1,
            WMS = 2,
            FBA = 3,
            STRECKENLAGER = 4,
            TORVETO = 5
        }

        /// <summary>
        /// Die Art des Lagers aus seinen Spalten: mit Lagerplatzverwaltung ein WMS-Lager, mit nFulfillment 2 ein Lager beim Marktplatz
        /// (FBA), mit einem anderen nFulfillment außer 0 ein Fulfillment-Lager, sonst ein Standardlager (wie <see cref="IstStandardLager"/>). Streckenlager und
        /// TorveTo-Lager kennt keine Spalte, die eine Datei liest; sie ergeben sich hier nicht.
        /// </summary>
        public eWarenLagerTypen GetWarenLagerTyp()
        {
            if (IstWMSLager)
                return eWarenLagerTypen.WMS;
            if (nFulfillment == 2)
                return eWarenLagerTypen.FBA;
            return nFulfillment != FulfillmentTyp.Inaktiv ? eWarenLagerTypen.FULFILLMENT : eWarenLagerTypen.STANDARDLAGER;
        }
    }
}
