using prireTec.classes.solsaTec.utils;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroBestellung
    {
        /// <summary>Woher ein Auftrag kommt; der Versandabschluss meldet den Versand dorthin.</summary>
        public enum Bestellherkuenfte
        {
            /// <summary>Weder aus dem Onlineshop noch von eBay oder Amazon.</summary>
            Unknown,

            /// <summary>Aus dem angebundenen Onlineshop (<see cref="kInetBestellung"/> gesetzt).</summary>
            CYLATROOrigin,

            /// <summary>Von eBay (<see cref="nPlatform"/> <see cref="ORDER_PLATFORM.EBAY"/>).</summary>
            eBay,

            /// <summary>Von Amazon (<see cref="nPlatform"/> von <see cref="ORDER_PLATFORM.AMAZON"/> bis <see cref="ORDER_PLATFORM.AMAZON_SELLERCENTRAL"/>).</summary>
            Amazon
        }

        /// <summary>
        /// Woher der Auftrag kommt, wie der Versandinfo-Sender (LieferscheinVersandinfoSenden) es unterscheidet: die Plattform eBay
        /// oder Amazon, sonst der Onlineshop, wenn der Auftrag eine Shop-Bestellung hat.
        /// </summary>
        public Bestellherkuenfte Herkunft
        {
            get
            {
                if (nPlatform == (short)ORDER_PLATFORM.EBAY)
                    return Bestellherkuenfte.eBay;
                if (nPlatform >= (short)ORDER_PLATFORM.AMAZON && nPlatform <= (short)ORDER_PLATFORM.AMAZON_SELLERCENTRAL)
                    return Bestellherkuenfte.Amazon;
                return kInetBestellung > 0 ? Bestellherkuenfte.CYLATROOrigin : Bestellherkuenfte.Unknown;
            }
        }
    }
}
