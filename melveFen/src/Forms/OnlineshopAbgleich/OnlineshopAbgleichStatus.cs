using System.ComponentModel;

namespace melveFen.Forms.OnlineshopAbgleich
{
    /// <summary>
    /// Describes current state of OnlineshopAbgleich.
    /// </summary>
    public enum OnlineshopAbgleichStatus
    {
        /// <summary>
        /// Values run in workflow order from 0, so inserting a member shifts the later ones.
        /// </summary>
        [Description("Wartend")]
        Wartend,
        [Description("In Arbeit")]
        InArbeit,
        [Description("Abgeschlossen")]
        Abgeschlossen
    }
}
