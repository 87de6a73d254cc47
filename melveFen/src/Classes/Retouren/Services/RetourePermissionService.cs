using melveFen.Classes.Retouren.Business;
using melveFen.Classes.Retouren.Repository;
using prireTec.classes.Models.Retouren;

namespace melveFen.Classes.Retouren.Services
{
    /// <summary>	A retoure permission service. </summary>
    public class RetourePermissionService
    {
        /// <summary>	Initializes a new instance of the <see cref="RetourePermissionService" /> class. </summary>
        public RetourePermissionService()
        {
            var retoureRepository = new RetoureRepository();
            // The status service gets the same repository instance whose PreDefinedStates are read
            // below, so the checked states and the validator come from one source.
            var retoureStatusService = new RetoureStatusService(new RetoureStatusRepository(), retoureRepository);
            // The validator is fetched once here and reused for every permission query.
            _setStatusPermission = retoureStatusService.GetStatusValidator();
            _preDefinedStates = retoureRepository.PreDefinedStates;
        }

        /// <summary>	Query if has permission for WMS. </summary>
        /// <returns>	True if it has permission for WMS, false if not.</returns>
        public bool HasPermissionForWms()
        {
            // WMS use needs all three rights: setting and leaving Angemeldet, and setting
            // Eingetroffen. Missing any one of them returns false; leave rights for Eingetroffen
            // are not checked.
            if (_setStatusPermission.HasSetStatusRights(_preDefinedStates.Angemeldet) &&
                _setStatusPermission.HasLeaveStatusRights(_preDefinedStates.Angemeldet) &&
                _setStatusPermission.HasSetStatusRights(_preDefinedStates.Eingetroffen))
            {
                return true;
            }

            return false;
        }

        /// <summary>	Holds the set status permission. </summary>
        private readonly SetStatusValidator _setStatusPermission;

        /// <summary>	The predefined states. </summary>
        private readonly PreDefinedStates _preDefinedStates;
    }
}
