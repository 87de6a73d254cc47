/*
 * Translates carrier codes between the SDK and OpenApi models, one at a time or as lists. Reading
 * into the SDK marks both fields as changed, because it uses the setters. Writing to OpenApi sends
 * only the fields the SDK object reports as changed. A null list throws from Select, and an empty
 * list maps to an empty list.
 */
using System.Collections.Generic;
using System.Linq;

namespace Draderio.Shared.CarrierCodes.Mapper
{
    /// <summary>
    /// Mapping methods for common namespace
    /// </summary>
    internal static class CarrierCodeMapper
    {
        #region To SDK Models

        /// <summary>
        /// Convert API response model to SDK model
        /// </summary>
        internal static CarrierCode MapToSdk(this Core.OpenApi.CarrierCode src)
        {
            return new CarrierCode
            {
                Name = src.Name,
                Code = src.Code,
            };
        }

        internal static List<CarrierCode> MapToSdk(this List<Core.OpenApi.CarrierCode> src)
        {
            return src.Select(c => c.MapToSdk()).ToList();
        }
        #endregion To SDK Models
        #region To OpenApi Models

        internal static Core.OpenApi.CarrierCode MapToOpenApi(this CarrierCode src)
        {
            var o = new Core.OpenApi.CarrierCode();
            // For example, new CarrierCode("n", "c") maps to an object with both fields copied and
            // marked, while new CarrierCode() maps to one with neither.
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

        internal static List<Core.OpenApi.CarrierCode> MapToOpenApi(this List<CarrierCode> src)
        {
            return src.Select(c => c.MapToOpenApi()).ToList();
        }
        #endregion To OpenApi Models
    }
}
