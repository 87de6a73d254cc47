namespace prireTec.classes.TableTypes
{
    /// <summary>
    /// Eine Gutschrift, deren Eckdaten spGutschriftEckdatenBerechnen neu berechnet.
    /// </summary>
    public class GutschriftEckdatenBerechnenParam
    {
        public int kGutschrift { get; set; }
    }
}
