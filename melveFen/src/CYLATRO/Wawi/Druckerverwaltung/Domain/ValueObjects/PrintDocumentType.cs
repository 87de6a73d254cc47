namespace CYLATRO.Wawi.Druckerverwaltung.Domain.ValueObjects
{
    /// <summary>
    /// The kind of shipping document that stored printer settings are for. No file gives the stored numbers: they follow
    /// the order here, the order of the printer configuration's mapper.
    /// </summary>
    public enum PrintDocumentType
    {
        Etikett,
        DV,
        Paketkarte,
        Aviso,
        Warenbegleitschein,
        Handelsrechnung,
        Versandschein,
        Transaction,
        Retoure,
        AmazonRetoure,
        Ettikett13x18,
        Ettikett9x13
    }
}
