/*
 * Converts addresses between the SDK model and the generated API model. Reading from the API
 * copies every field. Writing to the API copies only the fields the SDK object reports as changed
 * and marks the same names on the API object, so the result describes a partial update. UserMapper
 * calls these methods for a user's address.
 */
using System.Linq;
using System.Collections.Generic;
using Draderio.Shared.Core.OpenApi;

namespace Draderio.Shared.Shared.Mapper
{
    internal static class AddressMapper
    {
        /// <summary>
        /// Each constant spells its property's name, the same key UserMapper builds with nameof. If
        /// a property is renamed, its constant must change too, or the check uses a name that no
        /// longer matches the property.
        /// </summary>
        private static class ApiConstants
        {
            public const string Salutation = "Salutation";
            public const string Firstname = "Firstname";
            public const string Lastname = "Lastname";
            public const string Company = "Company";
            public const string Street = "Street";
            public const string City = "City";
            public const string Zip = "Zip";
            public const string Country = "Country";
            public const string Email = "Email";
            public const string Phone = "Phone";
            public const string ExtraLine = "ExtraLine";
            public const string ExtraAddressLine = "ExtraAddressLine";
            public const string State = "State";
            public const string Mobile = "Mobile";
            public const string Fax = "Fax";
        }
        
        internal static Address MapToSdk(this Core.OpenApi.Address src)
        {
            // The initializer runs each setter, so the new SDK address has all fields marked
            // changed, null ones included, and mapping it straight back copies every field. A null
            // source throws NullReferenceException.
            var result = new Address()
            {
                Salutation = src.Salutation,
                Firstname = src.Firstname,
                Lastname = src.Lastname,
                Company = src.Company,
                Street = src.Street,
                City = src.City,
                Zip = src.Zip,
                Country = src.Country,
                Email = src.Email,
                Phone = src.Phone,
                ExtraLine = src.ExtraLine,
                ExtraAddressLine = src.ExtraAddressLine,
                State = src.State,
                Mobile = src.Mobile,
                Fax = src.Fax
            };

            return result;
        }
        
        internal static List<Address> MapToSdk(this List<Core.OpenApi.Address> src)
        {
            // Keeps element order. A null list throws ArgumentNullException from Select, and a
            // null element throws when its properties are read.
            return src.Select(MapToSdk).ToList();
        }

        internal static Core.OpenApi.Address MapToOpenApi(this Address src)
        {
            // Starts from an empty API address, so fields that did not change stay at their
            // defaults and unmarked. For example, a new Address() with only City set to "Paris"
            // yields an API address whose City is "Paris" and whose other fields are untouched.
            var result = new Core.OpenApi.Address();
            // The value is copied even when it is null, so a field cleared on the SDK side is
            // passed on as a marked null.
            if (src.HasChanged(ApiConstants.Salutation))
            {
                result.Salutation = src.Salutation;
                result.MarkAsChanged(ApiConstants.Salutation);
            }

            if (src.HasChanged(ApiConstants.Firstname))
            {
                result.Firstname = src.Firstname;
                result.MarkAsChanged(ApiConstants.Firstname);
            }

            if (src.HasChanged(ApiConstants.Lastname))
            {
                result.Lastname = src.Lastname;
                result.MarkAsChanged(ApiConstants.Lastname);
            }

            if (src.HasChanged(ApiConstants.Company))
            {
                result.Company = src.Company;
                result.MarkAsChanged(ApiConstants.Company);
            }

            if (src.HasChanged(ApiConstants.Street))
            {
                result.Street = src.Street;
                result.MarkAsChanged(ApiConstants.Street);
            }

            if (src.HasChanged(ApiConstants.City))
            {
                result.City = src.City;
                result.MarkAsChanged(ApiConstants.City);
            }

            if (src.HasChanged(ApiConstants.Zip))
            {
                result.Zip = src.Zip;
                result.MarkAsChanged(ApiConstants.Zip);
            }

            if (src.HasChanged(ApiConstants.Country))
            {
                result.Country = src.Country;
                result.MarkAsChanged(ApiConstants.Country);
            }

            if (src.HasChanged(ApiConstants.Email))
            {
                result.Email = src.Email;
                result.MarkAsChanged(ApiConstants.Email);
            }

            if (src.HasChanged(ApiConstants.Phone))
            {
                result.Phone = src.Phone;
                result.MarkAsChanged(ApiConstants.Phone);
            }

            if (src.HasChanged(ApiConstants.ExtraLine))
            {
                result.ExtraLine = src.ExtraLine;
                result.MarkAsChanged(ApiConstants.ExtraLine);
            }

            if (src.HasChanged(ApiConstants.ExtraAddressLine))
            {
                result.ExtraAddressLine = src.ExtraAddressLine;
                result.MarkAsChanged(ApiConstants.ExtraAddressLine);
            }

            if (src.HasChanged(ApiConstants.State))
            {
                result.State = src.State;
                result.MarkAsChanged(ApiConstants.State);
            }

            if (src.HasChanged(ApiConstants.Mobile))
            {
                result.Mobile = src.Mobile;
                result.MarkAsChanged(ApiConstants.Mobile);
            }

            if (src.HasChanged(ApiConstants.Fax))
            {
                result.Fax = src.Fax;
                result.MarkAsChanged(ApiConstants.Fax);
            }

            return result;
        }

        internal static List<Core.OpenApi.Address> MapToOpenApi(this List<Address> src)
        {
            // Each element is mapped on its own, so each one carries only its own changed fields.
            return src.Select(MapToOpenApi).ToList();
        }
    }
}
