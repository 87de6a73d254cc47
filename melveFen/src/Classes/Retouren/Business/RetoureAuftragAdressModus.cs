namespace melveFen.Classes.Retouren.Business
{
    /// <summary>
    /// Woher der Auftrag einer Retoure seine Adresse nimmt (in no file; written from its callers and the three addresses that
    /// <see cref="RetoureAuftragFactoryExtensions"/> builds).
    /// </summary>
    public enum RetoureAuftragAdressModus
    {
        /// <summary>Die Rechnungsadresse des Kunden.</summary>
        Rechnungsadresse,

        /// <summary>Die Lieferadresse des Auftrags der Retoure.</summary>
        Lieferadresse,

        /// <summary>Die Abholadresse der Retoure.</summary>
        Abholadresse
    }
}
