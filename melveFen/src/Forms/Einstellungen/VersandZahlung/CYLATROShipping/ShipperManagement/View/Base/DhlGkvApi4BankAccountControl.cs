using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Base
{
    /// <summary>
    /// The bank account of a DHL business customer API v4 account: the same fields as for API v3.
    /// </summary>
    [ToolboxItem(false)]
    public class DhlGkvApi4BankAccountControl : DhlGkvApi3BankAccountControl
    {
    }
}
