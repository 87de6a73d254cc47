/*
 * Flags enum, so roles combine bitwise: Merchant|Fulfillment equals 3.
 */
using System;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.User
{
    [Flags]
    public enum UserRole
    {
        None = 0x0,
        Merchant = 0x01,
        Fulfillment = 0x02,
        Dropshipping = 0x04
    }
}
