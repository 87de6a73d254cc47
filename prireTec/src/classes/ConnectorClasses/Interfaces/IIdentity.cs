namespace prireTec.classes.ConnectorClasses.Interfaces
{
    /// <summary>
    /// The two keys of an entity in the shop connector's sync: the Wawi's (host) and the shop's (endpoint).
    /// </summary>
    public interface IIdentity
    {
        int HostId { get; }

        string EndpointId { get; }
    }
}
