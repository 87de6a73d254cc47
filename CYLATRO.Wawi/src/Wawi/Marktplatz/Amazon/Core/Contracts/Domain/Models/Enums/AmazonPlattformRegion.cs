namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums
{
    /// <summary>
    /// The region an Amazon marketplace belongs to.
    /// </summary>
    public enum AmazonPlattformRegion
    {
        EUROPAEISCHE_UNION,
        NorthAmerica
    }
}
