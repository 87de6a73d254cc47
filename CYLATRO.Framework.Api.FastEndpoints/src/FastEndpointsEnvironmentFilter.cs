using FastEndpoints;
using CYLATRO.Framework.Api.Attributes;
using System.Reflection;

namespace CYLATRO.Framework.Api.FastEndpoints
{
    /// <summary>
    /// Helpers for filtering FastEndpoints endpoints based on the runtime environment (on-premise vs. cloud-connected).
    /// </summary>
    public static class FastEndpointsEnvironmentFilter
    {
        /// <summary>
        /// Determines whether a FastEndpoints endpoint should be registered given the current environment.
        /// </summary>
        /// <param name="endpoint">The endpoint definition.</param>
        /// <param name="isCloudConnected">
        /// A function that returns <c>True</c> when the system is connected to the cloud,
        /// <c>False</c> when running on-premise.
        /// </param>
        /// <returns>
        /// <c>False</c> if the endpoint is decorated with <see cref="CloudConnectedOnlyAttribute"/> and
        /// the system is running on-premise (or the reverse for <see cref="OnPremiseOnlyAttribute"/>).
        /// </returns>
        public static bool ShouldRegister(EndpointDefinition endpoint, Func<bool> isCloudConnected)
        {
            ArgumentNullException.ThrowIfNull(endpoint);
            ArgumentNullException.ThrowIfNull(isCloudConnected);

            // The attributes are looked up on the endpoint class itself, not on its handler
            // methods.
            var type = endpoint.EndpointType;
            
            // The delegate is called once per check, so the answer can change between endpoints
            // when the value it reads changes.
            if (isCloudConnected())
            {
                if (type.GetCustomAttribute<OnPremiseOnlyAttribute>() != null)
                {
                    return false;
                }
            }
            else
            {
                if (type.GetCustomAttribute<CloudConnectedOnlyAttribute>() != null)
                {
                    return false;
                }
            }
            
            // An endpoint with neither attribute is always registered. An endpoint with both
            // attributes is never registered, because one of the two checks always rejects it.
            return true;
        }
        
    }
}
