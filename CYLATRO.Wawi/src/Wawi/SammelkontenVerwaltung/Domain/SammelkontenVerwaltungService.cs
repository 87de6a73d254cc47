/*
 * Passes the data gateway's records to the model unchanged, adding no filtering or sorting, so the
 * rows keep the gateway's order by name.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.Steuer;
using CYLATRO.Wawi.SammelkontenVerwaltung.Repository;

namespace CYLATRO.Wawi.SammelkontenVerwaltung.Domain
{
    public class SammelkontenVerwaltungService : ISammelkontenVerwaltungService
    {
        private readonly ISammelkontenVerwaltungDataGateway _dataGateway;

        public SammelkontenVerwaltungService(ISammelkontenVerwaltungDataGateway dataGateway)
        {
            _dataGateway = dataGateway;
        }

        public IEnumerable<SteuerSammelkontenVerwaltungDto> GetAvailableSammelkonten()
        {
            return _dataGateway.GetAvailableSammelkonten();
        }
    }
}
