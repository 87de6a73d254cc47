/*
 * Mirrors AmazonPayRegion for settings migration, with the same members, order and display names.
 */
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.AmazonPay
{
    public enum AmazonPayRegionMigration
    {
        [CYLATRODisplayName("Europa (EU)")]
        Europa,
        [CYLATRODisplayName("Japan (JP)")]
        Japan,
        [CYLATRODisplayName("Nordamerika (NA)")]
        NorthAmerica
    }
}
