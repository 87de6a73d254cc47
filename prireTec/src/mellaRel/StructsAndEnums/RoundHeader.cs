/*
 * Plain value pair for a column's rounding: a switch and a count of places, which default to false
 * and 0.
 */
namespace mellaRel.StructsAndEnums
{
    /// <summary>Rundung einer Spalte.</summary>
    public struct RoundHeader
    {
        public bool Round;
        public int AnzahlStellen;
    }
}
