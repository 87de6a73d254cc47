/*
 * Empty placeholder type with no members; nothing is mapped onto it.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    public class IncentiveInfo
    {
    }
}
