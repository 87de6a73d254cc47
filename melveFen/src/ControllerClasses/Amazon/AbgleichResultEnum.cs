namespace melveFen.ControllerClasses.Amazon
{
    /// <summary>
    /// How a manual Amazon sync from the sync dialog ended (<see cref="melveFen.Classes.Marktplatzverwaltung.Amazon.AmazonAbgleichTools.AmazonAbgleich"/>);
    /// the dialog marks the Amazon lists for refresh only on <see cref="Success"/>.
    /// </summary>
    public enum AbgleichResultEnum
    {
        Success,
        Error
    }
}
