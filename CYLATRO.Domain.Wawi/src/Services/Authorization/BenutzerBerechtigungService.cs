namespace CYLATRO.Domain.Wawi.Services.Authorization
{
    using System.Collections.Generic;
    using System.Linq;

    using CYLATRO.Data.Contracts.Gateways.Benutzer;
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Data.Contracts.TransferObjects.Authorization;
    using CYLATRO.Domain.Contracts.Services.Authorization;
    using CYLATRO.Shared.TransferObject.Identity;

    /// <summary>
    /// The business service for validating access rights of wawi users
    /// </summary>
    internal class BenutzerBerechtigungService : DomainServiceBase, IBenutzerBerechtigungService
    {
        /// <summary>
        /// The _berechtigung data gateway instance to get the benutzer data
        /// </summary>
        private readonly IBerechtigungDataGateway _berechtigungDataGateway;

        /// <summary>
        /// The cached list of admins for the current session
        /// </summary>
        private List<BenutzerKey> _admins;

        /// <summary>
        /// Initializes a new instance of the <see cref="BenutzerBerechtigungService"/> class. 
        /// </summary>
        /// <param name="berechtigungDataGateway">
        /// An instance of the berechtigungData gateway.
        /// </param>
        public BenutzerBerechtigungService(IBerechtigungDataGateway berechtigungDataGateway)
        {
            this._berechtigungDataGateway = berechtigungDataGateway;
        }

        /// <summary>
        /// Determines whether the user is admin
        /// </summary>
        /// <param name="benutzerKey">The benutzer key</param>
        /// <returns>A value indicating whether the user is admin or not.</returns>
        public bool IsUserAdmin(BenutzerKey benutzerKey)
        {
            // Admins are loaded on the first call and reused for the life of this instance, so
            // admin changes made later are not seen by it.
            var admins = this._admins ?? (this._admins = this._berechtigungDataGateway.GetAllAdmins());
            return admins.Contains(benutzerKey);
        }

        /// <summary>
        /// Determines whether the current wawi user has access to a berechtigung
        /// </summary>
        /// <param name="benutzerKey">The benutzer key</param>
        /// <param name="berechtigungKey">The berechtigung key</param>
        /// <returns>A value indicating whether the wawi user has acess to the berechtigung or not.</returns>
        public bool HasBerechtigung(BenutzerKey benutzerKey, BerechtigungKey berechtigungKey)
        {
            return this.HasBerechtigung(benutzerKey, berechtigungKey, this.GetUserPermissions(benutzerKey));
        }

        /// <summary>
        /// Determines whether the current wawi user has access to a berechtigung
        /// </summary>
        /// <param name="benutzerKey">The benutzer key</param>
        /// <param name="berechtigungKey">The berechtigung key</param>
        /// <param name="availablePermissions">The available permissions of the user</param>
        /// <returns>
        /// A value indicating whether the wawi user has acess to the berechtigung or not.
        /// </returns>
        public bool HasBerechtigung(BenutzerKey benutzerKey, BerechtigungKey berechtigungKey, List<IWawiPermission> availablePermissions)
        {
            // Admins pass every check regardless of the supplied permission list. Keys are
            // compared as IdentityKey, so equality follows that type's operator rather than any on
            // the derived key types.
            return this.IsUserAdmin(benutzerKey) || availablePermissions.Any(recht => (IdentityKey)recht.BerechtigungKey == (IdentityKey)berechtigungKey);
        }

        /// <summary>
        /// Determines the current wawi user permissions
        /// </summary>
        /// <param name="benutzerKey">The benutzer key</param>
        /// <returns>A list of permission to check if a user has a permission.</returns>
        public List<IWawiPermission> GetUserPermissions(BenutzerKey benutzerKey)
        {
            // Admins receive every defined permission instead of only those assigned to them,
            // keeping the list consistent with HasBerechtigung.
            var availablePermissions = this.IsUserAdmin(benutzerKey) ? this._berechtigungDataGateway.GetAllBerechtigungen() : this._berechtigungDataGateway.GetBenutzerBerechtigungen(benutzerKey);
            return availablePermissions.Select(m => new WawiPermission(m.BerechtigungKey, m.Name)).Cast<IWawiPermission>().ToList();
        }
    }
}
