namespace melveFen.Classes.Versand.Auslieferung.Warenlager
{
    /// <summary>
    /// Der Schlüssel eines Lagers der Auslieferung (<see cref="AuslieferungWarenlagerBase.Id" />).
    /// </summary>
    public sealed class AuslieferungWarenlagerId
    {
        public AuslieferungWarenlagerId(int warenlagerId)
        {
            WarenlagerId = warenlagerId;
        }

        /// <summary>Das Lager (kWarenLager).</summary>
        public int WarenlagerId { get; }
    }
}
