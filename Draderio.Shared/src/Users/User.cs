/*
 * SDK user with an ID, an address and a list of roles, whose setters record changes. The address
 * is registered with ModelBase as a child model, and the Address setter replaces that registration
 * each time a new address is assigned.
 */
using System.Collections.Generic;
using System.Linq;
using Draderio.Core;
using Draderio.Shared.Enums;
using Draderio.Shared.Shared;

namespace Draderio.Shared.Users
{
    public class User : ModelBase
    {
        private string _userId;

        /// <summary>
        /// Both start non-null, so a new User has an empty address and no roles instead of nulls.
        /// </summary>
        private Address _address = new Address();
        private List<RoleType> _roles = new List<RoleType>();

        public string UserId
        {
            get => _userId;
            set
            {
                _userId = value;
                MarkAsChanged();
            }
        }

        public Address Address
        {
            get => _address;
            set
            {
                _address = value;
                ReplaceModelChild(value);
                MarkAsChanged();
            }
        }

        public List<RoleType> Roles
        {
            get => _roles;
            set
            {
                _roles = value;
                MarkAsChanged();
            }
        }

        /// <summary>
        /// Chaining to this() registers the default address first; the Address setter then replaces
        /// it with the one given.
        /// </summary>
        public User(string userId, Address address, List<RoleType> roles) : this()
        {
            UserId = userId;
            Address = address;
            Roles = roles;
        }

        public User()
        {
            AddModelChild(nameof(Address), Address);
        }

        public User(User model) : this()
        {
            UserId = model.UserId;
            // The address goes through its copy constructor and the roles into a new list, so
            // later edits to the copy leave the source alone.
            Address = model.Address != null ? new Address(model.Address) : null;
            Roles = model.Roles?.Select(p => p)?.ToList();
        }
    }
}
