namespace prireTec.classes.Models.Shipping.Enum.Rosy
{
    /// <summary>
    /// Was eine Retoure mit DHL (Retourenschein, auch beigelegt) erzeugt, wie bei der Versandart gespeichert: das
    /// Retourenetikett, einen QR-Code oder beides.
    /// </summary>
    public enum DhlRosyReturnDocumentType
    {
        ReturnLabel = 0,
        QR = 1,
        Both = 2,
    }
}
