/*
 * Amazon Pay regions that an account can select, each with a display name giving the region and
 * its short code.
 */
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay
{
    public enum AmazonPayRegion
    {
        [CYLATRODisplayName("Europa (EU)")]
        Europa,
        [CYLATRODisplayName("Japan (JP)")]
        Japan,
        [CYLATRODisplayName("Nordamerika (NA)")]
        NorthAmerica
    }
}
