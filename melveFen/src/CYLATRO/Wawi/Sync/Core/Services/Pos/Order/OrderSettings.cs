namespace CYLATRO.Wawi.Sync.Core.Services.Pos.Order;

/// <summary>
/// What the till asks of the Wawi for a POS order (<see cref="OrderEntity.Settings"/>); a setting the till leaves out is
/// null. The type's name is chosen: its callers only read its members.
/// </summary>
public class OrderSettings
{
    /// <summary>Whether the order is delivered (and its invoice and vouchers put out); none counts as yes.</summary>
    public bool? Deliver { get; set; }

    /// <summary>Whether the Wawi creates the order's invoice.</summary>
    public bool? CreateBill { get; set; }

    /// <summary>Whether the order's invoices are printed, on the POS shop's receipt printer.</summary>
    public bool? PrintBill { get; set; }

    /// <summary>Whether the order's vouchers are printed, on the POS shop's voucher printer.</summary>
    public bool? PrintVoucher { get; set; }

    /// <summary>Whether the order is imported as an order of the Wawi itself rather than of the POS platform.</summary>
    public bool? ImportAsWawiOrder { get; set; }
}
