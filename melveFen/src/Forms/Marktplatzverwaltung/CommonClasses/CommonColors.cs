/*
 * Holds one shared static color, EbayAngebotsFehler, which is set to red.
 */
using System.Drawing;

namespace melveFen.Forms.Marktplatzverwaltung.CommonClasses;

internal static class CommonColors
{
    internal static readonly Color EbayAngebotsFehler = Color.Red;
}
