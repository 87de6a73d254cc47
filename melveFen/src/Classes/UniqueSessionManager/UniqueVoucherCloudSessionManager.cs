/*
 * Locks the fixed context "VoucherCloud" so that one client holds it at a time.
 */
namespace melveFen.Classes.UniqueSessionManager;

public sealed class UniqueVoucherCloudSessionManager : UniqueSessionManager
{
    protected override string Context => "VoucherCloud";

    public UniqueVoucherCloudSessionManager() { }
}
