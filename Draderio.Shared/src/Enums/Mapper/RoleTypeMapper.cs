/*
 * Converts role values between the SDK enum and the generated API enum, mapping each member to the
 * member of the same name, either singly or as lists. The list overloads reuse the single-value
 * methods for every element.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Draderio.Shared.Enums.Mapper
{
    internal static class RoleTypeMapper
    {
        internal static Core.OpenApi.RoleType MapToOpenApi(this RoleType src)
        {
            // A value outside the six named members, such as an integer cast to the enum, throws
            // ArgumentOutOfRangeException with the value's text as its parameter name.
            return src switch
            {
                RoleType.Fulfiller => Core.OpenApi.RoleType.Fulfiller,
                RoleType.Merchant => Core.OpenApi.RoleType.Merchant,
                RoleType.Portal => Core.OpenApi.RoleType.Portal,
                RoleType.Admin => Core.OpenApi.RoleType.Admin,
                RoleType.Account => Core.OpenApi.RoleType.Account,
                RoleType.Any => Core.OpenApi.RoleType.Any,
                _ => throw new ArgumentOutOfRangeException(src.ToString())
            };
        }
        
        internal static List<Core.OpenApi.RoleType> MapToOpenApi(this List<RoleType> src)
        {
            // Order is kept. One unmapped element aborts the whole list, and a null list throws
            // from Select rather than returning null.
            return src.Select(MapToOpenApi).ToList();
        }

        internal static RoleType MapToSdk(this Core.OpenApi.RoleType src)
        {
            return src switch
            {
                Core.OpenApi.RoleType.Fulfiller => RoleType.Fulfiller,
                Core.OpenApi.RoleType.Merchant => RoleType.Merchant,
                Core.OpenApi.RoleType.Portal => RoleType.Portal,
                Core.OpenApi.RoleType.Admin => RoleType.Admin,
                Core.OpenApi.RoleType.Account => RoleType.Account,
                Core.OpenApi.RoleType.Any => RoleType.Any,
                _ => throw new ArgumentOutOfRangeException(src.ToString())
            };
        }
        
        internal static List<RoleType> MapToSdk(this List<Core.OpenApi.RoleType> src)
        {
            return src.Select(MapToSdk).ToList();
        }
    }
}
