namespace CYLATRO.Framework.Api.Attributes
{
    /// <summary>
    /// Marks an endpoint class as available only when the system is connected to the cloud.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class CloudConnectedOnlyAttribute : Attribute
    {
    }
}
