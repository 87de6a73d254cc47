/*
 * Empty placeholder type with no members; JSON mapped onto it fills nothing.
 */
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    public class AuctionInfo
    {
    }
}
