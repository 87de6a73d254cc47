/*
 * Locks "Vouchers.EinzweckGutscheinKorrektur". This context differs from the redemption correction
 * lock, so different clients can hold the two locks at once.
 */
using CYLATRO.Wawi.CoreConnector.Contracts.VoucherCloud;

namespace melveFen.Classes.UniqueSessionManager;

public class UniqueVoucherKorrekturSessionManager : UniqueSessionManager, IVoucherKorrekturSessionManager
{
    protected override string Context => "Vouchers.EinzweckGutscheinKorrektur";

    public UniqueVoucherKorrekturSessionManager() { }
}
