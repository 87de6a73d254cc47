namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models
{
    /// <summary>
    /// The level of a message that an Amazon service reports while it works (<see cref="AmazonLogChangedEventArgs"/>).
    /// </summary>
    public enum AmazonLoglevel
    {
        Debug,
        Information,
        Warning,
        Error
    }
}
