/*
 * Each role is a distinct bit, so roles combine with OR; Any is Fulfiller | Account, 1 | 16 = 17.
 */
namespace Draderio.Shared.Enums
{
    public enum RoleType
    {
        Fulfiller = 1 << 0,
        Merchant = 1 << 1,
        Portal = 1 << 2,
        Admin = 1 << 3,
        Account = 1 << 4,
        Any = Fulfiller | Account,
    }
}
