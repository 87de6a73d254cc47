/*
 * Loads and saves one quick-search filter setting per user, keyed by BenutzerKey.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.KundenVerwaltung;

namespace CYLATRO.Data.DataGateway.Contracts.Kundenverwaltung
{
    public interface ISchnellSucheSettingsDataGateway
    {
        SchnellSucheFilterDto Load(BenutzerKey userKey);

        void Save(BenutzerKey userKey, SchnellSucheFilterDto layout);
    }
}
