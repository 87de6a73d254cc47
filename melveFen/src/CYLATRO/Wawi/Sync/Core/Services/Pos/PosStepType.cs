namespace CYLATRO.Wawi.Sync.Core.Services.Pos;

/// <summary>
/// The order steps of a POS order, in the order they run (rounding, delivery, invoice, voucher); a queue entry's failed
/// step keeps the number of the step to resume at. The numbers are chosen: no file gives them.
/// </summary>
public enum PosStepType
{
    RoundingErrorCorrection = 1,
    Delivery = 2,
    InvoicePrint = 3,
    VoucherPrint = 4,
}
