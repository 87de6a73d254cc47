/*
 * Converts lock models between the SDK and OpenAPI shapes: toward the SDK the application id is
 * always copied, toward OpenAPI only when it is marked changed.
 */
using Draderio.Shared.Core.OpenApi;
using System.Collections.Generic;
using System.Linq;
using OpenApi = Draderio.Shared.Core.OpenApi;

namespace Draderio.Shared.Access.Mapper
{
    internal static class UserLockMapper
    {
        /// <summary>
        /// The initializer goes through the UserLock setter, so the returned SDK object already has
        /// ApplicationId marked changed, even when the value is null.
        /// </summary>
        internal static UserLock MapToSdk(this OpenApi.UserLock src) => new UserLock
        {
            ApplicationId = src.ApplicationId
        };

        internal static List<UserLock> MapToSdk(this List<OpenApi.UserLock> src) => src.Select(MapToSdk).ToList();

        internal static OpenApi.UserLock MapToOpenApi(this UserLock src)
        {
            var result = new OpenApi.UserLock();

            if (src.HasChanged(nameof(src.ApplicationId)))
            {
                result.ApplicationId = src.ApplicationId;
                result.MarkAsChanged(nameof(OpenApi.UserLock.ApplicationId));
            }

            return result;
        }

        internal static List<OpenApi.UserLock> MapToOpenApi(this List<UserLock> src) => src.Select(MapToOpenApi).ToList();
    }
}
