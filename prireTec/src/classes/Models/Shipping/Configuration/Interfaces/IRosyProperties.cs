using prireTec.classes.Models.Shipping.Enum.Rosy;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces
{
    /// <summary>
    /// Die Retouren einer Versandart mit DHL: die Art und Referenz des Retourenscheins und des beigelegten Retourenscheins.
    /// </summary>
    public interface IRosyProperties
    {
        DhlRosyReturnDocumentType ReturnDocumentType { get; set; }

        string ReturnReference { get; set; }

        bool IsEnabledForRosyBeilegeReturnService { get; set; }

        DhlRosyReturnDocumentType RosyBeilegeReturnDocumentType { get; set; }

        string RosyBeilegeReturnReference { get; set; }
    }
}
