/*
 * Converts API-token models between the SDK and OpenAPI shapes. Toward OpenAPI, each converter
 * builds a fresh object and copies only the properties that HasChanged reports, marking the same
 * ones changed on the target, so unset fields stay unmarked. Toward the SDK, every field is copied
 * without any check. The list overloads apply the single-item converter to each element in order.
 */
using Draderio.Core;
using Draderio.Shared.Core.OpenApi;
using System.Collections.Generic;
using System.Linq;
using OpenApi = Draderio.Shared.Core.OpenApi;

namespace Draderio.Shared.Access.Mapper
{
    internal static class ApiTokenMapper
    {
        /// <summary>
        /// Example: params built with the two-argument constructor and never given Scopes produce a
        /// request with Name and ApplicationId marked and Scopes left unmarked.
        /// </summary>
        internal static CreateApiTokenRequest MapToOpenApi(this CreateApiTokenParams src)
        {
            var result = new CreateApiTokenRequest();

            if (src.HasChanged(nameof(src.Name)))
            {
                result.Name = src.Name;
                result.MarkAsChanged(nameof(CreateApiTokenRequest.Name));
            }

            if (src.HasChanged(nameof(src.ApplicationId)))
            {
                result.ApplicationId = src.ApplicationId;
                result.MarkAsChanged(nameof(CreateApiTokenRequest.ApplicationId));
            }

            if (src.HasChanged(nameof(src.Scopes)))
            {
                // ToList copies the list, so later edits to the caller's Scopes do not alter the
                // request; a Scopes explicitly set to null stays null but is still marked.
                result.Scopes = src.Scopes?.ToList();
                result.MarkAsChanged(nameof(CreateApiTokenRequest.Scopes));
            }

            return result;
        }

        /// <summary>
        /// A null list makes Select throw ArgumentNullException; an empty list yields an empty
        /// list.
        /// </summary>
        internal static List<CreateApiTokenRequest> MapToOpenApi(this List<CreateApiTokenParams> src) => src.Select(MapToOpenApi).ToList();

        /// <summary>
        /// Copies all seven fields with no change check, so a token read from the service carries
        /// everything it returned, including the Token value.
        /// </summary>
        internal static ApiToken MapToSdk(this OpenApi.ApiToken src) => new ApiToken
        {
            CreatedAt = src.CreatedAt,
            TokenId = src.TokenId,
            Token = src.Token,
            Name = src.Name,
            ApplicationId = src.ApplicationId,
            ClientId = src.ClientId,
            Scopes = src.Scopes
        };

        internal static List<ApiToken> MapToSdk(this List<OpenApi.ApiToken> src) => src.Select(MapToSdk).ToList();

        internal static OpenApi.ApiToken MapToOpenApi(this ApiToken src)
        {
            var result = new OpenApi.ApiToken();

            if (src.HasChanged(nameof(src.CreatedAt)))
            {
                // CreatedAt alone is passed through WithMillisecondsPrecision; every other field
                // is copied as is.
                result.CreatedAt = src.CreatedAt.WithMillisecondsPrecision();
                result.MarkAsChanged(nameof(OpenApi.ApiToken.CreatedAt));
            }
            

            if (src.HasChanged(nameof(src.TokenId)))
            {
                result.TokenId = src.TokenId;
                result.MarkAsChanged(nameof(OpenApi.ApiToken.TokenId));
            }

            if (src.HasChanged(nameof(src.Token)))
            {
                result.Token = src.Token;
                result.MarkAsChanged(nameof(OpenApi.ApiToken.Token));
            }

            if (src.HasChanged(nameof(src.Name)))
            {
                result.Name = src.Name;
                result.MarkAsChanged(nameof(OpenApi.ApiToken.Name));
            }

            if (src.HasChanged(nameof(src.ApplicationId)))
            {
                result.ApplicationId = src.ApplicationId;
                result.MarkAsChanged(nameof(OpenApi.ApiToken.ApplicationId));
            }

            if (src.HasChanged(nameof(src.ClientId)))
            {
                result.ClientId = src.ClientId;
                result.MarkAsChanged(nameof(OpenApi.ApiToken.ClientId));
            }

            if (src.HasChanged(nameof(src.Scopes)))
            {
                result.Scopes = src.Scopes?.ToList();
                result.MarkAsChanged(nameof(OpenApi.ApiToken.Scopes));
            }

            return result;
        }

        internal static List<OpenApi.ApiToken> MapToOpenApi(this List<ApiToken> src) => src.Select(MapToOpenApi).ToList();
    }
}
