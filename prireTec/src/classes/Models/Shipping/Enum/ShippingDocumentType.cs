namespace prireTec.classes.Models.Shipping.Enum
{
    /// <summary>
    /// Die Art eines Versanddokuments (Shipping.tShippingDocument.nDocumentType). Keine Datei nennt die Zahlen außer 255,
    /// dem Fehleretikett (NoLabel), das der Etikettendruck an ihr erkennt; die anderen folgen der Reihenfolge hier.
    /// </summary>
    public enum ShippingDocumentType
    {
        Label = 0,
        ShippingLabel = 1,
        ReturnLabel = 2,
        CustomsDocument = 3,
        ParcelCard = 4,
        Aviso = 5,
        ProductAccompanyLetter = 6,
        MerchantInvoice = 7,
        Transaction = 8,
        Retouren = 9,
        AmazonRetouren = 10,
        Ettikett13x18 = 11,
        Ettikett9x13 = 12,
        ProofOfDelivery = 13,
        LabelError = 14,
        NoLabel = 255
    }
}
