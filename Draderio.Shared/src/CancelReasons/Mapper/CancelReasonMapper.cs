/*
 * Converts cancel reasons between the SDK model and the OpenApi response model, one at a time or
 * as lists. MapToSdk assigns through the setters, so every result has Name and Code marked
 * changed. MapToOpenApi copies and marks only the fields the SDK object reports as changed. A null
 * list makes Select throw, and an empty list maps to an empty list.
 */
using System.Collections.Generic;
using System.Linq;

namespace Draderio.Shared.CancelReasons.Mapper
{
    /// <summary>
    /// Mapping methods for common namespace
    /// </summary>
    internal static class CancelReasonMapper
    {
        #region To SDK Models

        /// <summary>
        /// Convert API response model to SDK model
        /// </summary>
        internal static CancelReason MapToSdk(this Core.OpenApi.CancelReason src)
        {
            return new CancelReason
            {
                Name = src.Name,
                Code = src.Code,
            };
        }

        internal static List<CancelReason> MapToSdk(this List<Core.OpenApi.CancelReason> src)
        {
            return src.Select(c => c.MapToSdk()).ToList();
        }
        #endregion To SDK Models
        #region To OpenApi Models

        internal static Core.OpenApi.CancelReason MapToOpenApi(this CancelReason src)
        {
            var o = new Core.OpenApi.CancelReason();
            // For example, new CancelReason { Code = "c" } maps to an object with only Code set
            // and marked, and Name left null.
            if (src.HasChanged("Name"))
            {
                o.Name = src.Name;
                o.MarkAsChanged("Name");
            }

            if (src.HasChanged("Code"))
            {
                o.Code = src.Code;
                o.MarkAsChanged("Code");
            }

            return o;
        }

        internal static List<Core.OpenApi.CancelReason> MapToOpenApi(this List<CancelReason> src)
        {
            return src.Select(c => c.MapToOpenApi()).ToList();
        }
        #endregion To OpenApi Models
    }
}
