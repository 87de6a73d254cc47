/*
 * Common base for provider records. It passes the table and key columns through to cylatroObject
 * and defines ShippingServiceProviderType, whose numbers are what the nShippingServiceProviderType
 * column stores.
 */
namespace prireTec.classes.solsaTec.Shipping
{
    /// <summary>
    /// Grundlage eines Datensatzes aus Shipping.tShippingServiceProvider, mit den Schnittstellen der Versanddienstleister.
    /// </summary>
    public class cylatroShippingserviceproviderBase : cylatroObject
    {
        protected cylatroShippingserviceproviderBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>Die Schnittstelle eines Versanddienstleisters (nShippingServiceProviderType).</summary>
        public enum ShippingServiceProviderType
        {
            /// <summary>
            /// Numbering starts at 1 and each later member is one more than the one before, so
            /// DhlExpress is 2 and FedExPre is 31, and 0 has no member. Inserting or reordering
            /// members shifts the numbers of all that follow.
            /// </summary>
            DhlIntraship = 1,
            DhlExpress,
            Dpd,
            Hermes,
            Internetmarke,
            Internetmarkev2,
            Ups,
            DhlVersenden,
            DhlExpressGws,
            HermesHsi,
            Gls,
            PostAt,
            ParcelOne,
            DhlGkvApi3,
            DhlGkvApi4,
            DPDMeta,
            DHLLVP,
            DPDPiecepool,
            DPD,
            Liefery,
            DSV,
            HermesDe,
            UPSProvider,
            UPSFennedor,
            HermesDeOld,
            FedEx,
            GLSCom,
            GLSDeDirect,
            Borderguru,
            HermesUK,
            FedExPre,
        }
    }
}
