/*
 * Tells whether one saved search filter may be edited.
 */
namespace CYLATRO.Domain.Contracts.Services.BenutzerEinstellungen
{
    public interface IBenutzerSuchfilterAllowedActionsResolver
    {
        bool CanEdit();
    }
}
