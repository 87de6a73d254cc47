/*
 * XS2A account types, each carrying a display name equal to its member name.
 */
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Models
{
    internal enum Xs2aKontotyp
    {
        [CYLATRODisplayName("Girokonto")] Girokonto,
        [CYLATRODisplayName("Kreditkarte")] Kreditkarte
    }
}
