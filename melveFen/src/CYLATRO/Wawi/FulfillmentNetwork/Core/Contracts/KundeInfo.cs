using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts
{
    /// <summary>
    /// The customer that an object of the fulfilment network is billed to: the customer, their group and whether they are a
    /// fulfilment customer (a merchant of the network).
    /// </summary>
    public class KundeInfo
    {
        public KundeInfo(KundeKey kunde, KundenGruppeKey kundenGruppe, bool isFulfillmetKunde)
        {
            Kunde = kunde;
            KundenGruppe = kundenGruppe;
            IsFulfillmetKunde = isFulfillmetKunde;
        }

        public KundeKey Kunde { get; }

        public KundenGruppeKey KundenGruppe { get; }

        public bool IsFulfillmetKunde { get; }
    }
}
