using System.Net;

namespace CYLATRO.Framework.Api.Swashbuckle.Attributes
{
    /// <summary>
    /// Describes a response of an API operation in the API description.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = true)]
    public sealed class SwaggerResponseAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SwaggerResponseAttribute"/> class.
        /// </summary>
        public SwaggerResponseAttribute(HttpStatusCode statusCode, string? description = null, Type? type = null)
        {
            StatusCode = statusCode;
            Description = description;
            Type = type;
        }

        /// <summary>Gets the status code.</summary>
        public HttpStatusCode StatusCode { get; }

        /// <summary>Gets the description.</summary>
        public string? Description { get; }

        /// <summary>Gets the response body type.</summary>
        public Type? Type { get; }
    }
}
