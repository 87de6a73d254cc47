using CYLATRO.Data.Contracts.TransferObjects.Authorization;

namespace CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks
{
    /// <summary>
    /// The rights of the logged-in user.
    /// </summary>
    public interface IRechteService
    {
        /// <summary>Whether the user may log in to the client company (Mandant) of the database <paramref name="dbName"/>.</summary>
        bool HatZugriffAufDatenbank(string dbName);

        bool CheckRecht(BenutzerRecht recht);
    }
}
