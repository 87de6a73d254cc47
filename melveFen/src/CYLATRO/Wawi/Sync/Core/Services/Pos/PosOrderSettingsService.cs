using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using prireTec.Attributes;

namespace CYLATRO.Wawi.Sync.Core.Services.Pos;

/// <summary>
/// Reads the settings of a POS order (<see cref="OrderSettings"/>) for the POS services: a setting the till leaves out
/// counts as no.
/// </summary>
public class PosOrderSettingsService
{
    private readonly OrderSettings _settings;

    public PosOrderSettingsService(OrderSettings settings)
    {
        _settings = settings;
    }

    /// <summary>Whether the order's invoice is created.</summary>
    public bool CreateBill => _settings?.CreateBill ?? false;

    /// <summary>Whether the order's invoices are printed on the shop's receipt printer.</summary>
    public bool PrintBill => _settings?.PrintBill ?? false;

    /// <summary>Whether the order's vouchers are printed on the shop's voucher printer.</summary>
    public bool PrintVoucher => _settings?.PrintVoucher ?? false;

    /// <summary>Whether the order is imported as an order of the Wawi itself (its platform), not of the POS.</summary>
    public bool ImportAsWawiOrder => _settings?.ImportAsWawiOrder ?? false;

    /// <summary>
    /// Whether the till asks the Wawi for nothing with the order: neither its delivery nor its invoice (without the delivery the
    /// POS order steps print nothing either). The order then stays as the till made it: read-only, its invoice made outside the
    /// Wawi.
    /// </summary>
    public bool None => !(_settings?.Deliver ?? true) && !CreateBill;

    /// <summary>Whether the order's invoices are put out at all: the till names no other output than the print.</summary>
    public bool RechnungAusgeben => PrintBill;

    /// <summary>How the order's invoices are put out.</summary>
    public AusgabeModus GetRechnungAusgabeModus()
    {
        return PrintBill ? AusgabeModus.Drucken : AusgabeModus.Keine;
    }
}
