namespace CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects
{
    /// <summary>
    /// What an address is used for.
    /// </summary>
    public enum AdressTyp
    {
        Lieferadresse,
        Rechnungsadresse
    }
}
