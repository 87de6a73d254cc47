namespace prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared
{
    /// <summary>
    /// Der Sendung liegt ein Retourenschein bei.
    /// </summary>
    public interface IEnclosedReturn
    {
        bool EnclosedReturnEnabled { get; set; }
    }
}
