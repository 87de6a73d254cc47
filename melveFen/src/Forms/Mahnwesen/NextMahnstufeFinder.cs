using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Forms.Mahnwesen;

using CYLATRO.Shared.Extensions;

public static class NextMahnstufeFinder
{
    /// <summary>
    /// Picks the first dunning level when the item has none yet, otherwise the next higher level
    /// within the same company and customer group; it never returns the current level again.
    /// </summary>
    public static cylatroMahnstufe GetMahnstufeFor(IReadOnlyCollection<cylatroMahnstufe> alleMahnstufen, FirmaKey firmaKey, KundenGruppeKey kundengruppeKey, cylatroMahnstufe mahnstufeDesAktuellenPosten)
    {
        // Sucht zuerst nach einem Mahnstufen Eintrag für die passende Firma und Kundengruppe.
        // Falls nicht gefunden wird, wird analog dazu nach der Firma gesucht.
        // Falls weiterhin nichts gefunden wird, wird die Fallbackfirma (Firma = 0) verwendet,
        // zuerst mit der passenden Kundengruppe, sonst mit Kundengruppe = 0.
        if (mahnstufeDesAktuellenPosten is null)
        {
            var passendeMahnstufen = alleMahnstufen.Where(mahnstufe => mahnstufe.kKundengruppe == kundengruppeKey.kKundenGruppe && mahnstufe.kFirma == firmaKey.kFirma).ToList();

            if (passendeMahnstufen.Any())
            {
                return passendeMahnstufen.MinBy(x => x.nStufe);
            }

            var passendeMahnstufenFirma = alleMahnstufen.Where(mahnstufe => mahnstufe.kFirma == firmaKey.kFirma && mahnstufe.kKundengruppe == 0).ToList();

            if (passendeMahnstufenFirma.Any())
            {
                return passendeMahnstufenFirma.MinBy(mahnstufe => mahnstufe.nStufe);
            }
            
            // Company 0 acts as the fallback company; without any level for it there is nothing
            // left to choose, hence the exception below.
            var passendeMahnstufenRest = alleMahnstufen.Where(mahnstufe => mahnstufe.kFirma == 0).ToList();
            
            if (passendeMahnstufenRest.Any())
            {
                var mahnstufenKundengruppeMitFirma = passendeMahnstufenRest.Where(x => x.kKundengruppe == kundengruppeKey.kKundenGruppe).ToList();
                
                if (mahnstufenKundengruppeMitFirma.Any())
                {
                    return mahnstufenKundengruppeMitFirma.MinBy(mahnstufe => mahnstufe.nStufe);
                }
                
                // MinBy on an empty sequence of reference types yields null when the fallback company
                // has levels only for other customer groups; that case ends in the exception below.
                var mahnstufeFallbackKundengruppe = passendeMahnstufenRest.Where(x => x.kKundengruppe == 0).MinBy(mahnstufe => mahnstufe.nStufe);

                if (mahnstufeFallbackKundengruppe is not null)
                {
                    return mahnstufeFallbackKundengruppe;
                }
            }
            
            throw new NotSupportedException("Es muss immer eine Fallbackfirma hinterlegt sein.");
        }
        
        
        // Only the stored company and group of the current level count here, so an item escalates
        // along the chain it started on.
        var mahnstufe = alleMahnstufen.Where(mahnstufe => mahnstufe.kFirma == mahnstufeDesAktuellenPosten.kFirma
                                                          && mahnstufe.kKundengruppe == mahnstufeDesAktuellenPosten.kKundengruppe
                                                          && mahnstufe.nStufe > mahnstufeDesAktuellenPosten.nStufe);

        // Reached when the current level is already the highest in its chain.
        if (!mahnstufe.Any())
        {
            throw new InvalidOperationException("Es wurde keine passende Mahnstufe gefunden");
        }

        return mahnstufe.MinBy(mahnstufe => mahnstufe.nStufe);
    }
}
