namespace CYLATRO.Domain.Wawi.Services.BenutzerEinstellungen
{
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen;
    using CYLATRO.Domain.Contracts.Services.BenutzerEinstellungen;

    /// <summary>
    /// Class BenutzerSuchfilterAllowedActionsResolver.
    /// </summary>
    public class BenutzerSuchfilterAllowedActionsResolver : IBenutzerSuchfilterAllowedActionsResolver
    {
        /// <summary>
        /// The benutzer suchfilter dto.
        /// </summary>
        private readonly BenutzerSuchfilterDto _benutzerSuchfilterDto;

        /// <summary>
        /// The is user admin.
        /// </summary>
        private readonly bool _isUserAdmin;

        /// <summary>
        /// Initializes a new instance of the <see cref="BenutzerSuchfilterAllowedActionsResolver"/> class.
        /// </summary>
        /// <param name="benutzerSuchfilterDto">The benutzer suchfilter dto.</param>
        /// <param name="isUserAdmin">if set to <c>true</c> [is user admin].</param>
        public BenutzerSuchfilterAllowedActionsResolver(BenutzerSuchfilterDto benutzerSuchfilterDto, bool isUserAdmin)
        {
            _benutzerSuchfilterDto = benutzerSuchfilterDto;
            _isUserAdmin = isUserAdmin;
        }

        /// <summary>
        /// Determines whether this instance [can edit].
        /// </summary>
        /// <returns><c>true</c> if this instance [can edit]; otherwise, <c>false</c>.</returns>
        public bool CanEdit()
        {
            // User-mode filters are editable by anyone; application-mode filters only by admins;
            // any other mode is never editable. A null dto throws here, since the constructor does
            // not check it.
            return this._benutzerSuchfilterDto.Modus == SuchfilterModus.Benutzer || (this._benutzerSuchfilterDto.Modus == SuchfilterModus.Application && this._isUserAdmin);
        }
    }
}
