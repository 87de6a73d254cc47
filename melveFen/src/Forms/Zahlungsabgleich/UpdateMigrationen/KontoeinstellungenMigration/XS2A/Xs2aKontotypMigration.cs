/*
 * Mirrors Xs2aKontotyp for settings migration, with the same members and display names.
 */
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.XS2A
{
    enum Xs2aKontotypMigration
    {
        [CYLATRODisplayName("Girokonto")] Girokonto,
        [CYLATRODisplayName("Kreditkarte")] Kreditkarte
    }
}
