namespace prireTec.classes.TableTypes.Rechnung
{
    /// <summary>
    /// Eine Rechnung, deren Eckdaten Rechnung.spRechnungEckdatenBerechnen neu berechnet.
    /// </summary>
    public class RechnungEckdatenBerechnenParam
    {
        public int kRechnung { get; set; }
    }
}
