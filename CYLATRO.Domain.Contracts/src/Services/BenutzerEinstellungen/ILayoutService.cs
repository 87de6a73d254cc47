/*
 * Per-user storage for grid and named layouts, with load, save and reset operations and one that
 * saves a grid layout for everyone. Write operations return ServiceResponse<bool>, so failures
 * arrive through ErrorMessage or Exception.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen;
using CYLATRO.Domain.Contracts.Services.Base;

namespace CYLATRO.Domain.Contracts.Services.BenutzerEinstellungen
{
    public interface ILayoutService : IDomainService
    {
        ServiceResponse<bool> ResetGridControlLayout(BenutzerKey benutzerKey, GridControlLayoutKey layoutKey);

        /// <summary>
        /// Also takes a computer name, which IBenutzerEinstellungenService.GetCurrentComputerName
        /// can supply.
        /// </summary>
        GridControlLayoutDto GetGridControlLayout(BenutzerKey benutzerKey, GridControlLayoutKey layoutKey, string computerName);

        NamedLayoutDto GetNamedLayout(BenutzerKey benutzerKey, NamedLayoutKey layoutKey);

        ServiceResponse<bool> SaveGridControlLayoutForEveryone(GridControlLayoutDto gridControlLayout);

        ServiceResponse<bool> SaveGridControlLayout(BenutzerKey benutzerKey, GridControlLayoutDto gridControlLayout);

        ServiceResponse<bool> SaveNamedBenutzerLayout(BenutzerKey benutzerKey, NamedLayoutDto layout);

        ServiceResponse<bool> SaveNamedBenutzerLayout(BenutzerKey benutzerKey, NamedLayoutKey layoutKey, string layoutValue);
    }
}
