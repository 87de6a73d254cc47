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

        /// <summary>
        /// Woher eine Retoure kommt, mit einem zweiten Wert der Herkunft, den keine Datei einer Spalte zuordnet (die SCX-Retouren
        /// geben keinen): er wird nicht gespeichert.
        /// </summary>
        public HerkunftId(int nHerkunft, int? herkunftDetail) : this(nHerkunft)
        {
        }

        /// <summary>Von Hand angelegt.</summary>
        public static HerkunftId Manuell => new HerkunftId(0);

        public int IntValue { get; }
    }
}
