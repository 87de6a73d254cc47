/*
 * Bit flags that switch off matching: AlleZuordnungen is 0, and KeineZuordnung sets all eight low
 * bits, which covers both single flags.
 */
using System;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung
{
    [Flags]
    internal enum ZahlungsabgleichMatchingOptionen
    {
        AlleZuordnungen = 0,
        KeinePayPalZuordnung = 1 << 0,
        KeineHbciZuordnung = 1 << 1,
        KeineZuordnung = 0b_1111_1111
    }
}
