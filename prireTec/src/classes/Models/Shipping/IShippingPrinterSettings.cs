namespace prireTec.classes.Models.Shipping
{
    /// <summary>
    /// Drucker und Seitenskalierung, mit denen ein Versanddokument gedruckt wird.
    /// </summary>
    public interface IShippingPrinterSettings
    {
        string cDruckername { get; set; }

        int nPageScaling { get; set; }
    }
}
