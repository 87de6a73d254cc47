/*
 * Converts users between the SDK model and the generated API model, handing the address to
 * AddressMapper and the roles to RoleTypeMapper. In the API-bound direction it builds a partial
 * update from the SDK change marks.
 */
using System.Linq;
using System.Collections.Generic;
using Draderio.Shared.Shared.Mapper;
using Draderio.Shared.Enums.Mapper;
using Draderio.Shared.Core.OpenApi;
using SdkAddress = Draderio.Shared.Shared.Address;

namespace Draderio.Shared.Users.Mapper
{
    internal static class UserMapper
    {
        /// <summary>
        /// A null API address or role list stays null. Because the setters run, the result has every property
        /// marked as changed.
        /// </summary>
        internal static User MapToSdk(this Core.OpenApi.User src)
        {
            var result = new User()
            {
                UserId = src.UserId,
                Address = src.Address?.MapToSdk(),
                Roles = src.Roles?.MapToSdk()
            };

            return result;
        }
        
        internal static List<User> MapToSdk(this List<Core.OpenApi.User> src)
        {
            return src.Select(MapToSdk).ToList();
        }

        internal static Core.OpenApi.User MapToOpenApi(this User src)
        {
            var result = new Core.OpenApi.User();
            if (src.HasChanged(nameof(src.UserId)))
            {
                result.UserId = src.UserId;
                result.MarkAsChanged(nameof(src.UserId));
            }

            // The address is sent when the reference was replaced or when the existing address has
            // changes of its own. Setting user.Address.City alone marks only the address, and this
            // second test catches that case; if the marked address is null, null is sent.
            if (src.HasChanged(nameof(src.Address)) || (src.Address?.HasChanges() ?? false))
            {
                result.Address = src.Address?.MapToOpenApi();
                result.MarkAsChanged(nameof(src.Address));
            }

            // Only a replaced list counts here; adding to the existing list in place is not seen
            // by this test.
            if (src.HasChanged(nameof(src.Roles)))
            {
                result.Roles = src.Roles?.MapToOpenApi();
                result.MarkAsChanged(nameof(src.Roles));
            }

            return result;
        }

        internal static List<Core.OpenApi.User> MapToOpenApi(this List<User> src)
        {
            return src.Select(MapToOpenApi).ToList();
        }
    }
}
