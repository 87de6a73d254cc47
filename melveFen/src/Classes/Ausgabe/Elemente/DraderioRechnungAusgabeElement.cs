using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>
    /// The invoice of a fulfilment order that goes to the fulfillment network, with the number under which the network holds
    /// the order (the delivery note's <see cref="cylatroLieferschein.CylatroFulfillmentAuftragsNummer"/>).
    /// </summary>
    public class DraderioRechnungAusgabeElement : RechnungAusgabeElement
    {
        public DraderioRechnungAusgabeElement(cylatroRechnung rechnung, string cylatroFulfillmentAuftragsNummer) : base(rechnung)
        {
            CylatroFulfillmentAuftragsNummer = cylatroFulfillmentAuftragsNummer;
        }

        public string CylatroFulfillmentAuftragsNummer { get; }
    }
}
