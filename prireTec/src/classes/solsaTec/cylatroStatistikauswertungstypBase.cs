/*
 * Shared base for the evaluation-type record. It passes the table and key names through to
 * cylatroObject and holds the enum of known evaluation keys.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage eines Datensatzes aus tStatistikAuswertungstyp; die Arten der Auswertung als Schlüssel.
    /// </summary>
    public class cylatroStatistikauswertungstypBase : cylatroObject
    {
        /// <summary>
        /// Protected, so only derived classes such as cylatroStatistikauswertungstyp choose the
        /// table and key columns.
        /// </summary>
        protected cylatroStatistikauswertungstypBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>Schlüssel der Arten der Auswertung (kStatistikAuswertungstyp).</summary>
        public enum Auswertungstyp
        {
            /// <summary>
            /// Values start at 1 and equal kStatistikAuswertungstyp. The getter casts the stored
            /// int, so a key outside 1 to 14 still gives an unnamed enum value.
            /// </summary>
            Umsatz = 1,
            Rohgewinn = 2,
            AuswertungnachMwSt = 3,
            ArtikelnachSpecials = 4,
            ArtikelnachBestellmenge = 5,
            Einstellungen_ArtikelProWarengruppe = 6,
            Einstellungen_ArtikelProWarengruppe_schnell = 7,
            Einstellungen_ArtikelnachVerkauf = 8,
            Einstellungen_GutschriftenProWarengruppe = 9,
            Einstellungen_GutschriftenNachVerkauf = 10,
            Einstellungen_RetourenProArtikel = 11,
            Einstellungen_RetourenProWarengruppe = 12,
            Common_Custom_Gutschrift_SP = 13,
            Common_Custom_Gutschrift_Detail = 14
        }
    }
}
