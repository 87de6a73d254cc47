namespace melveFen.Forms.Versand.Auslieferung.Models
{
    /// <summary>
    /// gibt den Grund an, weshalb eine teillieferung ausgeführt wird
    /// </summary>
    internal enum TeillieferungStatus
    {
        /// <summary>
        /// Auslieferung möglich
        /// </summary>
        AuslieferungMöglich,

        /// <summary>
        /// Partial delivery is not permitted for this order.
        /// </summary>
        TeillieferungNichtErlaubt,
        
        /// <summary>
        /// Kombiartikel können nicht ausgeliefert werden
        /// </summary>
        TeillieferungNichtErlaubtKombiartikel,

        /// <summary>
        /// Bestellung wird als Teillieferung im system gekennzeichnet.
        /// </summary>
        Teillieferung
    }
}
