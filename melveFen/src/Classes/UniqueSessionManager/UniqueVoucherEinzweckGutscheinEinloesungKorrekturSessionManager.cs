/*
 * Locks the fixed context "Vouchers.EinzweckGutscheinEinloesungKorrektur" for one client at a time
 * and offers it through IVoucherEinzweckGutscheinEinloesungKorrekturSessionManager.
 */
using CYLATRO.Wawi.CoreConnector.Contracts.VoucherCloud;

namespace melveFen.Classes.UniqueSessionManager;

public sealed class UniqueVoucherEinzweckGutscheinEinloesungKorrekturSessionManager
    : UniqueSessionManager,
        IVoucherEinzweckGutscheinEinloesungKorrekturSessionManager
{
    protected override string Context => "Vouchers.EinzweckGutscheinEinloesungKorrektur";

    public UniqueVoucherEinzweckGutscheinEinloesungKorrekturSessionManager() { }
}
