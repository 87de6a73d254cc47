namespace CYLATRO.Framework.Api.Attributes
{
    /// <summary>
    /// Marks an endpoint class as available only when the system runs on-premise.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class OnPremiseOnlyAttribute : Attribute
    {
    }
}
