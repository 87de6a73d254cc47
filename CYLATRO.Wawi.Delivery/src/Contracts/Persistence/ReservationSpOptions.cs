using System;
namespace CYLATRO.Wawi.Delivery.Contracts.Persistence;

/// <summary>
/// Contains configuration options for the different procedures 
/// within the Reservation section of the area application.
/// </summary>
public class ReservationSpOptions
{
    /// <summary>
    /// Bit flags, so options combine by OR; None is the value with no bit set.
    /// </summary>
    [Flags]
    public enum PicklistenAusliefernOptionen
    {
        /// <summary>
        /// Keine Option
        /// </summary>
        None = 0,

        /// <summary>
        /// Flag 1 (bit position 0).
        /// </summary>
        LieferscheinProLager = 1,

        /// <summary>
        /// Flag 2 (bit position 1)
        /// </summary>
        VersandSetzen = 2,
    }

    /// <summary>
    /// Bit flags; Stücklistenkorrektur sits at bit 8, so combining all three gives 1 | 2 | 256 =
    /// 259.
    /// </summary>
    [Flags]
    public enum ReserviereBestellpositionenOptionen
    {
        /// <summary>
        /// Option 0: Default
        /// </summary>
        None = 0,

        /// <summary>
        /// Build picklist per order
        /// <para>
        /// Option 1
        /// </para>
        /// </summary>
        PicklisteProBestellung = 1,

        /// <summary>
        /// Charges get preselect
        /// Option 2
        /// </summary>
        ChargenVorbelegen = 2,

        /// <summary>
        /// Bill of materials correction
        /// Option 256
        /// </summary>
        Stücklistenkorrektur = 1 << 8,
    }
}
