/*
 * Converts rule rows back into LagerkostenRegelnDto objects through extension methods for two
 * source types. Each sequence overload projects lazily with Select over its single-item overload,
 * so nothing is mapped until the result is enumerated. The LagerkostenRegelnItem mapping carries
 * the bereich key and platz type, while the LagerkostenUebersichtItem mapping carries a numeric
 * Modus instead.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Models
{
    public static class LagerkostenMapper
    {
        internal static IEnumerable<LagerkostenRegelnDto> MapToLagerkostenRegelnDto(
            this IEnumerable<LagerkostenRegelnItem> src)
        {
            // The method group resolves by parameter type to the single LagerkostenRegelnItem
            // overload; UpdatePreview forces the mapping by calling ToList.
            return src.Select(MapToLagerkostenRegelnDto);
        }

        internal static LagerkostenRegelnDto MapToLagerkostenRegelnDto(this LagerkostenRegelnItem src)
        {
            // Only these members are copied, so RegelNr, Artikelnummer, VkPreis and Modus keep
            // their defaults in a DTO built from a row.
            var dto = new LagerkostenRegelnDto
                      {
                          LieferantKey = src.LieferantKey,
                          WarenLagerPlatzKey = src.WarenLagerPlatzKey,
                          WarenLagerPlatzTyp = src.WarenLagerPlatzTyp,
                          WarenLagerBereichKey = src.WarenLagerBereichKey,
                          WarenlagerKey = src.WarenlagerKey,
                          LagerkostenBerechnung = src.LagerkostenBerechnung,
                          ArtikelKey = src.ArtikelKey
                      };

            return dto;
        }
        
        internal static IEnumerable<LagerkostenRegelnDto> MapToLagerkostenRegelnDto(
            this IEnumerable<LagerkostenUebersichtItem> src)
        {
            return src.Select(MapToLagerkostenRegelnDto);
        }

        internal static LagerkostenRegelnDto MapToLagerkostenRegelnDto(this LagerkostenUebersichtItem src)
        {
            // No bereich key or platz type is copied here; the mode enum is cast to its underlying
            // int for Modus.
            var dto = new LagerkostenRegelnDto
                      {
                          LieferantKey = src.LieferantKey,
                          WarenLagerPlatzKey = src.WarenLagerPlatzKey,
                          WarenlagerKey = src.WarenlagerKey,
                          LagerkostenBerechnung = src.LagerkostenBerechnung,
                          Modus = (int) src.AbrechnungLagerplatzModus,
                          ArtikelKey = src.ArtikelKey
                      };

            return dto;
        }
    }
}
