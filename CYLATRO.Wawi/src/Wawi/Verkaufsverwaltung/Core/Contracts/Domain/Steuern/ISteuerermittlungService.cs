using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern
{
    /// <summary>
    /// Hands out the tax determination of the logged-in user's company.
    /// </summary>
    public interface ISteuerermittlungService
    {
        ISteuerermittlung CreateSteuerermittlungForCurrentUser();

        /// <summary>The tax determination of the company <paramref name="firma" />.</summary>
        ISteuerermittlung CreateSteuerermittlungForCompany(FirmaKey firma);

        /// <summary>The tax determination of a sale: the company, addresses and special treatment of <paramref name="parameter" />.</summary>
        ISteuerermittlung CreateSteuerermittlung(SteuerermittlungParameter parameter);

        /// <summary>The ISO code of the country of the company's seat (tFirma.cLand); empty without one.</summary>
        string GetFirmensitzLandIso(FirmaKey firma);

        /// <summary>All tax classes, by name.</summary>
        System.Collections.Generic.IEnumerable<Steuerklasse> GetSteuerklassen();

        /// <summary>The standard tax class (tSteuerklasse.nStandard = 1).</summary>
        prireTec.classes.solsaTec.cylatroSteuerklasse GetStandardSteuerklasse();
    }
}
