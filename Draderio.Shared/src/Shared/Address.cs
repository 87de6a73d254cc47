/*
 * Holds a postal and contact address in which every property setter calls MarkAsChanged, so
 * mappers can later send only the fields that were set. Values are plain strings with no
 * validation, and null or empty values are stored as given. Both the copy constructor and the
 * three-argument constructor assign through the setters.
 */
using Draderio.Core;

namespace Draderio.Shared.Shared
{
    public class Address : ModelBase
    {
        /// <summary>
        /// Street, city and country go through their setters, so only these three are marked
        /// changed on the new instance; the chained parameterless constructor adds nothing more.
        /// </summary>
        public Address(string street, string city, string country) : this() // NOSONAR squid:S2291
        {
            Street = street;
            City = city;
            Country = country;
        }

        /// <summary>
        /// Leaves every field null and calls no setter, so nothing is marked changed.
        /// </summary>
        public Address()
        {
        }

        /// <summary>
        /// Copies every field through its setter, so the copy has all fifteen properties marked
        /// changed, including those that are null in the source. A null model throws
        /// NullReferenceException.
        /// </summary>
        public Address(Address model) // NOSONAR squid:S2291
        {
            Salutation = model.Salutation;
            Firstname = model.Firstname;
            Lastname = model.Lastname;
            Company = model.Company;
            Street = model.Street;
            City = model.City;
            Zip = model.Zip;
            Country = model.Country;
            Email = model.Email;
            Phone = model.Phone;
            ExtraLine = model.ExtraLine;
            ExtraAddressLine = model.ExtraAddressLine;
            State = model.State;
            Mobile = model.Mobile;
            Fax = model.Fax;
        }

        #region Properties

        /// <summary>
        /// These are the backing fields; writing them anywhere other than the setters skips
        /// MarkAsChanged.
        /// </summary>
        string _salutation;
        string _firstname;
        string _lastname;
        string _company;
        string _street;
        string _city;
        string _zip;
        string _country;
        string _email;
        string _phone;
        string _extraLine;
        string _extraAddressLine;
        string _state;
        string _mobile;
        string _fax;

        public string Salutation
        {
            get => _salutation;
            // Every setter marks its property even when the new value equals the old one, so
            // setting Salutation to "Mr" twice still calls MarkAsChanged both times.
            set
            {
                _salutation = value;
                MarkAsChanged();
            }
        }

        public string Firstname
        {
            get => _firstname;
            set
            {
                _firstname = value;
                MarkAsChanged();
            }
        }

        public string Lastname
        {
            get => _lastname;
            set
            {
                _lastname = value;
                MarkAsChanged();
            }
        }

        public string Company
        {
            get => _company;
            set
            {
                _company = value;
                MarkAsChanged();
            }
        }

        public string Street
        {
            get => _street;
            set
            {
                _street = value;
                MarkAsChanged();
            }
        }

        public string City
        {
            get => _city;
            set
            {
                _city = value;
                MarkAsChanged();
            }
        }

        public string Zip
        {
            get => _zip;
            set
            {
                _zip = value;
                MarkAsChanged();
            }
        }

        public string Country
        {
            get => _country;
            set
            {
                _country = value;
                MarkAsChanged();
            }
        }

        public string Email
        {
            get => _email;
            set
            {
                _email = value;
                MarkAsChanged();
            }
        }

        public string Phone
        {
            get => _phone;
            set
            {
                _phone = value;
                MarkAsChanged();
            }
        }

        public string ExtraLine
        {
            get => _extraLine;
            set
            {
                _extraLine = value;
                MarkAsChanged();
            }
        }

        public string ExtraAddressLine
        {
            get => _extraAddressLine;
            set
            {
                _extraAddressLine = value;
                MarkAsChanged();
            }
        }

        public string State
        {
            get => _state;
            set
            {
                _state = value;
                MarkAsChanged();
            }
        }

        public string Mobile
        {
            get => _mobile;
            set
            {
                _mobile = value;
                MarkAsChanged();
            }
        }

        public string Fax
        {
            get => _fax;
            set
            {
                _fax = value;
                MarkAsChanged();
            }
        }

        #endregion
    }
}
