namespace CYLATRO.Data.Contracts.Enums
{
    /// <summary>
    /// Type of a tax class.
    /// </summary>
    public enum TaxClassType
    {
        Standard,
        Reduced
    }
}
