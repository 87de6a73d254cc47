namespace prireTec.classes.Models.Retouren.ValueObjects
{
    /// <summary>
    /// Woher eine Retoure kommt (tRMRetoure.nHerkunft).
    /// </summary>
    public class HerkunftId
    {
        public HerkunftId(int nHerkunft)
        {
            IntValue = nHerkunft;
        }

        /// <summary>Von Hand angelegt.</summary>
        public static HerkunftId Manuell => new HerkunftId(0);

        public int IntValue { get; }
    }
}
