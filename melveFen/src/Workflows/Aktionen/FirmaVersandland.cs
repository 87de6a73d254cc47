/*
 * Builds the list of company and shipping-country pairs offered for selection, headed by a "Bitte
 * wählen" placeholder with company id 0. Every VAT-id record flagged for use as a shipping country
 * is joined to an active company (cAktiv "Y"). An entry is marked Default when the company's own
 * country equals that record's country.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;

namespace melveFen.Workflows.Aktionen;

public class FirmaVersandland
{
    public int FirmaId { get; set; }
    public string? VersandlandIso { get; set; }
    public string? UStId { get; set; }
    public string? FirmaName { get; set; }
    public string? DisplayName { get; set; }
    public bool Default { get; set; }

    /// <summary>
    /// Each read returns a fresh instance with Default false, so callers can change it without
    /// affecting other lists.
    /// </summary>
    public static FirmaVersandland Empty => new FirmaVersandland
    {
        FirmaId = 0,
        VersandlandIso = null,
        UStId = null,
        FirmaName = null,
        DisplayName = "Bitte wählen"
    };
    
    public static List<FirmaVersandland> LoadAll()
    {
        var firmen = cylatroFirmaList.FindAll().Where(x => x.cAktiv == "Y").ToList();
        var firmaUstIds = cylatroFirmaustidnrList.FindByAuchAlsVersandlandBetrachten(1);

        var list = new List<FirmaVersandland>();
        list.Add(Empty);

        foreach (var firmenUstId in firmaUstIds)
        {
            // Linear search for each record; records whose company is missing or inactive are
            // skipped.
            var firma = firmen.FirstOrDefault(f => f.kFirma == firmenUstId.kFirma);
            if(firma == null) continue;
            
            var vl = new FirmaVersandland
            {
                FirmaId = firma.kFirma,
                VersandlandIso = firmenUstId.cLandISO,
                UStId = firmenUstId.cUStId,
                FirmaName = firma.cName,
                DisplayName = $"{firmenUstId.cLandISO} - {firma.cName}",
                Default = firma.cLandISO == firmenUstId.cLandISO
            };
            list.Add(vl);
        }
        
        return list;
    }
}
