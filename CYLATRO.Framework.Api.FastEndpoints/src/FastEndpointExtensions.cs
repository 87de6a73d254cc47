using FastEndpoints;
using CYLATRO.Framework.Api.Attributes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Metadata;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Primitives;

namespace CYLATRO.Framework.Api.FastEndpoints
{
    /// <summary>
    /// Extension methods for fast endpoints.
    /// </summary>
    public static class FastEndpointExtensions
    {
        /// <summary>
        /// Every stability constant below must start with this prefix, or IsStabilityTag and
        /// GetStabilityLevel will not recognize it.
        /// </summary>
        internal const string StabilityTagPrefix = "stability:";

        /// <summary>
        /// The part after the prefix is what GetStabilityLevel returns, so "stability:Beta" yields
        /// "Beta"; renaming a value changes that result.
        /// </summary>
        internal const string StabilityPlanned = "stability:Planned";
        internal const string StabilityDevelopment = "stability:Development";
        internal const string StabilityExperimental = "stability:Experimental";
        internal const string StabilityBeta = "stability:Beta";
        internal const string StabilityStable = "stability:Stable";
        internal const string Internal = "internal";
        internal const string HiddenApi = "hidden";
        internal const string SupportsIdempotencyTag = "supports-idempotency";

        /// <summary>
        /// Marks an endpoint as an internal API, developing functions that shouldn't updated.
        /// </summary>
        /// <typeparam name="TEndpoint">The type of the endpoint.</typeparam>
        /// <param name="endpoint">The endpoint to mark as internal.</param>
        /// <returns>The endpoint passed as the parameter.</returns>
        public static TEndpoint AsInternal<TEndpoint>(this TEndpoint endpoint)
            where TEndpoint : BaseEndpoint
        {
            ArgumentNullException.ThrowIfNull(endpoint);

            // The tag is added twice: once to the endpoint's route description metadata, and once
            // to the endpoint's own tag list. The Has...Tag queries below read only EndpointTags,
            // so dropping the next line would make them return false.
            endpoint.Definition.Description(desc => desc.WithTags(Internal));
            endpoint.Definition.Tags(Internal);
            return endpoint;
        }
        
        /// <summary>
        /// Marks an endpoint as an hidden API, developing functions that shouldn't updated.
        /// </summary>
        /// <typeparam name="TEndpoint">The type of the endpoint.</typeparam>
        /// <param name="endpoint">The endpoint to mark as hidden.</param>
        /// <returns>The endpoint passed as the parameter.</returns>
        public static TEndpoint AsHidden<TEndpoint>(this TEndpoint endpoint)
            where TEndpoint : BaseEndpoint
        {
            ArgumentNullException.ThrowIfNull(endpoint);

            endpoint.Definition.Description(desc => desc.WithTags(HiddenApi));
            endpoint.Definition.Tags(HiddenApi);
            return endpoint;
        }

        /// <summary>
        /// Marks an endpoint with the Planned release status.
        /// </summary>
        /// <typeparam name="TEndpoint">The type of the endpoint.</typeparam>
        /// <param name="endpoint">The endpoint to mark as planned.</param>
        /// <returns>The endpoint passed as the parameter.</returns>
        public static TEndpoint ReleaseStatusPlanned<TEndpoint>(this TEndpoint endpoint)
            where TEndpoint : BaseEndpoint
        {
            ArgumentNullException.ThrowIfNull(endpoint);

            endpoint.Definition.Description(desc => desc.WithTags(StabilityPlanned));
            endpoint.Definition.Tags(StabilityPlanned);
            return endpoint;
        }

        /// <summary>
        /// Marks an endpoint with the Development release status.
        /// </summary>
        /// <typeparam name="TEndpoint">The type of the endpoint.</typeparam>
        /// <param name="endpoint">The endpoint to mark as developing.</param>
        /// <returns>The endpoint passed as the parameter.</returns>
        public static TEndpoint ReleaseStatusDevelopment<TEndpoint>(this TEndpoint endpoint)
            where TEndpoint : BaseEndpoint
        {
            ArgumentNullException.ThrowIfNull(endpoint);

            endpoint.Definition.Description(desc => desc.WithTags(StabilityDevelopment));
            endpoint.Definition.Tags(StabilityDevelopment);
            return endpoint;
        }

        /// <summary>
        /// Marks an endpoint with the Experimental release status.
        /// </summary>
        /// <typeparam name="TEndpoint">The type of the endpoint.</typeparam>
        /// <param name="endpoint">The endpoint to mark as experimental.</param>
        /// <returns>The endpoint passed as the parameter.</returns>
        public static TEndpoint ReleaseStatusExperimental<TEndpoint>(this TEndpoint endpoint)
            where TEndpoint : BaseEndpoint
        {
            ArgumentNullException.ThrowIfNull(endpoint);

            endpoint.Definition.Description(desc => desc.WithTags(StabilityExperimental));
            endpoint.Definition.Tags(StabilityExperimental);
            return endpoint;
        }

        /// <summary>
        /// Marks an endpoint with the Beta release status.
        /// </summary>
        /// <typeparam name="TEndpoint">The type of the endpoint.</typeparam>
        /// <param name="endpoint">The endpoint to mark as beta.</param>
        /// <returns>The endpoint passed as the parameter.</returns>
        public static TEndpoint ReleaseStatusBeta<TEndpoint>(this TEndpoint endpoint)
            where TEndpoint : BaseEndpoint
        {
            ArgumentNullException.ThrowIfNull(endpoint);

            endpoint.Definition.Description(desc => desc.WithTags(StabilityBeta));
            endpoint.Definition.Tags(StabilityBeta);
            return endpoint;
        }

        /// <summary>
        /// Marks an endpoint with the Stable release status.
        /// </summary>
        /// <typeparam name="TEndpoint">The type of the endpoint.</typeparam>
        /// <param name="endpoint">The endpoint to mark as stable.</param>
        /// <returns>The endpoint passed as the parameter.</returns>
        public static TEndpoint ReleaseStatusStable<TEndpoint>(this TEndpoint endpoint)
            where TEndpoint : BaseEndpoint
        {
            ArgumentNullException.ThrowIfNull(endpoint);

            endpoint.Definition.Description(desc => desc.WithTags(StabilityStable));
            endpoint.Definition.Tags(StabilityStable);
            return endpoint;
        }

        /// <summary>
        /// Marks an endpoint with the "Supports-Idempotency" tag.
        /// </summary>
        /// <typeparam name="TEndpoint">The type of the endpoint.</typeparam>
        /// <param name="endpoint">The endpoint to mark as supporting idempotency.</param>
        /// <returns>The endpoint passed as the parameter.</returns>
        public static TEndpoint SupportsIdempotency<TEndpoint>(this TEndpoint endpoint)
            where TEndpoint : BaseEndpoint
        {
            ArgumentNullException.ThrowIfNull(endpoint);

            endpoint.Definition.Description(desc => desc.WithTags(SupportsIdempotencyTag));
            endpoint.Definition.Tags(SupportsIdempotencyTag);
            return endpoint;
        }

        /// <summary>
        /// Determines whether the endpoint contains an internal tag.
        /// </summary>
        /// <param name="endpoint">The endpoint definition.</param>
        /// <returns><c>True</c>, if endpoint contains internal tag.</returns>
        public static bool HasInternalTag(this EndpointDefinition endpoint)
        {
            ArgumentNullException.ThrowIfNull(endpoint);
            var tags = endpoint.EndpointTags;
            // A null tag list counts as no tags and gives false instead of throwing.
            return tags?.Any(IsInternalTag) ?? false;
        }

        /// <summary>
        /// Determines whether the endpoint contains a hidden tag.
        /// </summary>
        /// <param name="endpoint">The endpoint definition.</param>
        /// <returns><c>True</c>, if endpoint contains hidden tag.</returns>
        public static bool HasHiddenTag(this EndpointDefinition endpoint)
        {
            ArgumentNullException.ThrowIfNull(endpoint);
            var tags = endpoint.EndpointTags;
            // A null tag list counts as no tags and gives false instead of throwing.
            return tags?.Any(IsHiddenTag) ?? false;
        }
        
        /// <summary>
        /// Determines whether the endpoint contains a development tag.
        /// </summary>
        /// <param name="endpoint">The endpoint definition.</param>
        /// <returns><c>True</c>, if endpoint contains development tag.</returns>
        public static bool HasStabilityDevelopmentTag(this EndpointDefinition endpoint)
        {
            ArgumentNullException.ThrowIfNull(endpoint);
            var tags = endpoint.EndpointTags;
            // Only the exact Development tag matches, ignoring case; other stability levels give
            // false.
            return tags?.Any(IsStabilityDevelopmentTag) ?? false;
        }

        /// <summary>
        /// Determines whether the endpoint contains any stability-related tag.
        /// </summary>
        /// <param name="endpoint">The endpoint definition.</param>
        /// <returns><c>True</c>, if endpoint contains any stability tag.</returns>
        public static bool HasAnyStabilityTag(this EndpointDefinition endpoint)
        {
            ArgumentNullException.ThrowIfNull(endpoint);
            var tags = endpoint.EndpointTags;
            // True for any tag with the stability prefix, including ones not declared above such
            // as "stability:Custom".
            return tags?.Any(IsStabilityTag) ?? false;
        }

        /// <summary>
        /// Determines whether the endpoint contains an idempotency tag.
        /// </summary>
        /// <param name="endpoint">The endpoint definition.</param>
        /// <returns><c>True</c>, if endpoint contains an idempotency tag.</returns>
        public static bool HasSupportsIdempotencyTag(this EndpointDefinition endpoint)
        {
            ArgumentNullException.ThrowIfNull(endpoint);
            var tags = endpoint.EndpointTags;
            // A null tag list counts as no tags and gives false instead of throwing.
            return tags?.Any(IsSupportsIdempotencyTag) ?? false;
        }

        /// <summary>
        /// Returns <c>True</c>, if the tag is a tag for an internal endpoint.
        /// </summary>
        /// <param name="tag">The tag to check.</param>
        /// <returns><c>True</c>, if the tag is for an internal endpoint.</returns>
        internal static bool IsInternalTag(string tag)
            => string.Equals(tag, Internal, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Returns <c>True</c>, if the tag is a tag for a hidden endpoint.
        /// </summary>
        /// <param name="tag">The tag to check.</param>
        /// <returns><c>True</c>, if the tag is for a hidden endpoint.</returns>
        internal static bool IsHiddenTag(string tag)
            => string.Equals(tag, HiddenApi, StringComparison.OrdinalIgnoreCase);
        
        /// <summary>
        /// Returns <c>True</c>, if the tag is a tag for a supported-idempotency endpoint.
        /// </summary>
        /// <param name="tag">The tag to check.</param>
        /// <returns><c>True</c>, if the tag is for a supported-idempotency endpoint.</returns>
        public static bool IsSupportsIdempotencyTag(string tag)
            => string.Equals(tag, SupportsIdempotencyTag, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Returns true if the tag is a stability tag.
        /// </summary>
        /// <param name="tag">The tag to check.</param>
        /// <returns>True if the tag has the stability prefix; otherwise, false.</returns>
        public static bool IsStabilityTag(string? tag)
        {
            // The prefix is compared ignoring case, so "STABILITY:beta" also counts; a null tag
            // gives false.
            return tag?.StartsWith(StabilityTagPrefix, StringComparison.OrdinalIgnoreCase) == true;
        }

        /// <summary>
        /// Returns <c>True</c>, if the tag is a tag for a developing endpoint.
        /// </summary>
        /// <param name="tag">The tag to check.</param>
        /// <returns><c>True</c>, if the tag is for a developing endpoint.</returns>
        internal static bool IsStabilityDevelopmentTag(string tag)
            => string.Equals(tag, StabilityDevelopment, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Returns the stability level from the tag, or null if the tag is not a stability tag.
        /// </summary>
        /// <param name="tag">The tag to parse.</param>
        /// <returns>The stability level (e.g., "Planned", "Stable"); otherwise, null.</returns>
        public static string? GetStabilityLevel(string? tag)
        {
            // This uses the same case-insensitive prefix check as IsStabilityTag, so the two
            // always agree on which tags carry a level.
            if (tag == null || !tag.StartsWith(StabilityTagPrefix, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            // The level keeps the casing of the input and is not checked against the known levels.
            // For example, "Stability:beta" gives "beta", and "stability:" gives an empty string
            // rather than null.
            return tag[StabilityTagPrefix.Length..];
        }
    }
}
