/*
 * User settings service. It reports the current computer name and reads or changes whether a
 * user's grid list layouts are saved for that user alone or for each user.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Contracts.Services.Base;

namespace CYLATRO.Domain.Contracts.Services.BenutzerEinstellungen
{
    public enum SaveListLayoutMethod
    {
        ListLayoutSaveForCurrentUser,
        ListLayoutSaveForEachUser
    }

    public interface IBenutzerEinstellungenService : IDomainService
    {
        string GetCurrentComputerName();

        ServiceResponse<bool> ChangeBenutzerListLayoutSaveBehavior(BenutzerKey benutzerKey,
            SaveListLayoutMethod newLayoutMethod);

        ServiceResponse<SaveListLayoutMethod> GetBenutzerGridControlLayoutSaveBehavior(BenutzerKey benutzerKey);
    }
}
