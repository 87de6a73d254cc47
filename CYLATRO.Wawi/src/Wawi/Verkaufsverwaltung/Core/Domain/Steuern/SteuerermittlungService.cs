/*
 * Creates tax determinations for the logged-in user's company, for a given company or from a full
 * parameter set, and reads a company's seat country and the tax classes from the database. Each
 * create call builds a new Steuerermittlung that defers its tax zone and rate lookups until they
 * are first needed.
 */
using System;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using prireTec;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Steuern
{
    /// <summary>
    /// Hands out the tax determination of a company: the logged-in user's (tBenutzerFirma) or a given one.
    /// </summary>
    public class SteuerermittlungService : ISteuerermittlungService
    {
        public ISteuerermittlung CreateSteuerermittlungForCurrentUser()
        {
            // Only the company is filled in; the address, shipping-country and VAT-id fields of
            // the parameter stay unset.
            return new Steuerermittlung(new SteuerermittlungParameter { FirmaKey = new FirmaKey(DB.AngemeldeterBenutzer.Firma.kFirma) });
        }

        public ISteuerermittlung CreateSteuerermittlungForCompany(FirmaKey firma)
        {
            return new Steuerermittlung(new SteuerermittlungParameter { FirmaKey = firma });
        }

        public ISteuerermittlung CreateSteuerermittlung(SteuerermittlungParameter parameter)
        {
            return new Steuerermittlung(parameter);
        }

        /// <summary>
        /// Matches the company's country by its name (tFirma.cLand against tLand.cName) to get its
        /// ISO code. A null company looks up key 0, and no match gives an empty string rather than
        /// null.
        /// </summary>
        public string GetFirmensitzLandIso(FirmaKey firma)
        {
            return DB.getScalar("SELECT TOP 1 tLand.cISO FROM tFirma JOIN tLand ON tLand.cName = tFirma.cLand WHERE tFirma.kFirma = @kFirma",
                new pelriTix("@kFirma", firma?.kFirma ?? 0)) ?? string.Empty;
        }

        public System.Collections.Generic.IEnumerable<Steuerklasse> GetSteuerklassen()
        {
            // A class counts as standard only when nStandard is exactly 1, and a NULL nStandard
            // gives false; the classes come sorted by name and are collected into a list.
            return DB.getDataRows("SELECT kSteuerklasse, cName, nStandard FROM tSteuerklasse ORDER BY cName").Rows.Cast<System.Data.DataRow>()
                .Select(oZeile => new Steuerklasse
                {
                    SteuerklasseKey = new SteuerklasseKey(Convert.ToInt32(oZeile["kSteuerklasse"])),
                    Steuerklassename = Convert.ToString(oZeile["cName"]),
                    IstStandard = oZeile["nStandard"] != DBNull.Value && Convert.ToInt32(oZeile["nStandard"]) == 1
                })
                .ToList();
        }

        public prireTec.classes.solsaTec.cylatroSteuerklasse GetStandardSteuerklasse()
        {
            var steuerklasse = new prireTec.classes.solsaTec.cylatroSteuerklasse();
            // Of several classes flagged as standard, the one with the lowest key wins; with none
            // flagged, the object is returned as fillFromDB leaves it.
            steuerklasse.fillFromDB("SELECT TOP 1 * FROM tSteuerklasse WHERE nStandard = 1 ORDER BY kSteuerklasse");
            return steuerklasse;
        }
    }
}
