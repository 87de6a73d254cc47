using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks;
using prireTec;

namespace melveFen.Classes.Rechteverwaltung
{
    /// <summary>
    /// The rights of the logged-in user (<see cref="Rechte" />) and the client companies he may log in to: those of
    /// which he represents a company (eazybusiness.dbo.tBenutzerFirma).
    /// </summary>
    public class RechteService : IRechteService
    {
        public bool HatZugriffAufDatenbank(string dbName)
        {
            return DB.getScalar("SELECT COUNT(*) FROM eazybusiness.dbo.tBenutzerFirma bf JOIN eazybusiness.dbo.tMandant m ON m.kMandant = bf.kMandant " +
                                "WHERE bf.kBenutzer = @kBenutzer AND m.cDB = @cDB",
                new pelriTix("@kBenutzer", DB.kAngemeldeterBenutzer), new pelriTix("@cDB", dbName)) != "0";
        }

        public bool CheckRecht(BenutzerRecht recht)
        {
            return Rechte.Instance.CheckRecht(recht);
        }
    }
}
