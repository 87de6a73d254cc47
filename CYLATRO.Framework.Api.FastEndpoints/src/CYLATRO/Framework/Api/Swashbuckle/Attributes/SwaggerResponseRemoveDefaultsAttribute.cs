namespace CYLATRO.Framework.Api.Swashbuckle.Attributes
{
    /// <summary>
    /// Removes the default responses of an API operation from the API description.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public sealed class SwaggerResponseRemoveDefaultsAttribute : Attribute
    {
    }
}
