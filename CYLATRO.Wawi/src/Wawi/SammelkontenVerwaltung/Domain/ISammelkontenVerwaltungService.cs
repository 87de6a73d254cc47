/*
 * Declares the single read of the collective accounts that the model makes through the service.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.Steuer;

namespace CYLATRO.Wawi.SammelkontenVerwaltung.Domain
{
    public interface ISammelkontenVerwaltungService
    {
        IEnumerable<SteuerSammelkontenVerwaltungDto> GetAvailableSammelkonten();
    }
}
