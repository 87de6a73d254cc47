using CYLATRO.Data.Contracts.Gateways.StammdatenVerwaltung;

namespace CYLATRO.Data.DataGateway.Gateways.StammdatenVerwaltung
{
    /// <summary>
    /// The master data management's gateway; its service reads nothing through it yet.
    /// </summary>
    public class StammdatenVerwaltungDataGateway : IStammdatenVerwaltungDataGateway
    {
    }
}
