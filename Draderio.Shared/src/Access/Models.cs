/*
 * Defines the SDK-side parameter and lock models, whose setters record each assigned property
 * through MarkAsChanged so the mappers send only what was set.
 */
using Draderio.Core;
using System.Collections.Generic;

namespace Draderio.Shared.Access
{
    public class CreateApiTokenParams : ModelBase
    {
        private string _name;
        private string _applicationId;
        /// <summary>
        /// The field initializer skips the setter, so a new instance's empty Scopes is not marked
        /// changed. Adding items through the getter does not mark it either; only assigning Scopes
        /// does.
        /// </summary>
        private List<string> _scopes = new List<string>();

        public string Name { get { return _name; } set { _name = value; MarkAsChanged(nameof(Name)); } }
        public string ApplicationId { get { return _applicationId; } set { _applicationId = value; MarkAsChanged(nameof(ApplicationId)); } }
        public List<string> Scopes { get { return _scopes; } set { _scopes = value; MarkAsChanged(nameof(Scopes)); } }

        public CreateApiTokenParams()
        {
        }

        public CreateApiTokenParams(string name, string applicationId) : this()
        {
            Name = name;
            ApplicationId = applicationId;
        }
    }


    public class UserLock : ModelBase
    {
        private string _applicationId;

        public string ApplicationId { get { return _applicationId; } set { _applicationId = value; MarkAsChanged(nameof(ApplicationId)); } }

        public UserLock()
        {
        }

        /// <summary>
        /// Copying through the setter marks ApplicationId changed on the copy whether or not it was
        /// marked on the source; a null model throws NullReferenceException.
        /// </summary>
        public UserLock(UserLock model)
        {
            ApplicationId = model.ApplicationId;
        }
    }
}
