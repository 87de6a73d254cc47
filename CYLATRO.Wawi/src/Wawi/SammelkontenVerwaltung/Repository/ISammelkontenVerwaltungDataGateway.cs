/*
 * Declares the data access that the service uses to read the collective accounts records.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.Steuer;

namespace CYLATRO.Wawi.SammelkontenVerwaltung.Repository
{
    public interface ISammelkontenVerwaltungDataGateway
    {
        IEnumerable<SteuerSammelkontenVerwaltungDto> GetAvailableSammelkonten();
    }
}
