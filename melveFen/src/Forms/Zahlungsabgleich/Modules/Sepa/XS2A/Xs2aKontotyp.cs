/*
 * XS2A account kinds, checking account or credit card, with German display names.
 */
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A
{
    enum Xs2aKontotyp
    {
        [CYLATRODisplayName("Girokonto")] Girokonto,
        [CYLATRODisplayName("Kreditkarte")] Kreditkarte
    }
}
