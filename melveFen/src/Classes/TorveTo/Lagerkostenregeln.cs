using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;
using prireTec;
using Modus = prireTec.classes.solsaTec.FulfillmentNetwork.cylatroAbrechnunglagerplatzBase.AbrechnungLagerplatzModus;

namespace melveFen.Classes.TorveTo;

/// <summary>
/// A merchant's storage cost rules (FulfillmentNetwork.tAbrechnungLagerplatz, record
/// <c>cylatroAbrechnunglagerplatzBase</c>), read with their billing article's number and net price, and the rule that holds
/// for a bin: its own price (<see cref="Modus.Einlagerungspreise"/>), else the rule of the bin, of its area and type, of its
/// type, of its area, of the whole warehouse, the most exact first.
/// </summary>
public static class Lagerkostenregeln
{
    /// <summary>How a rule reckons its quantity (tAbrechnungLagerplatz.nLagerkostenBerechnung), as the rules offer it.</summary>
    public static readonly BerechnungType[] BerechnungTypes =
    {
        new BerechnungType(1, "Pro Stück und Tag"),
        new BerechnungType(2, "Pro Kubikmeter und Tag"),
        new BerechnungType(3, "Pro Lagerplatz und Tag"),
        new BerechnungType(4, "Pro Lagerplatz")
    };

    /// <summary>The merchant's rules in all its warehouses.</summary>
    public static List<LagerkostenRegelnDto> Laden(int kLieferant)
    {
        return DB.getDataRows(@"SELECT r.kAbrechnungLagerplatz, r.kLieferant, r.kWarenLager, r.kWMSLagerBereich, r.kWarenLagerPlatzTyp, r.kWarenLagerPlatz,
                r.nLagerkostenBerechnung, r.kArtikel, r.nModus, tArtikel.cArtNr, tArtikel.fVKNetto
            FROM FulfillmentNetwork.tAbrechnungLagerplatz AS r
            LEFT JOIN dbo.tArtikel ON tArtikel.kArtikel = r.kArtikel
            WHERE r.kLieferant = @kLieferant
            ORDER BY r.kAbrechnungLagerplatz", new pelriTix("@kLieferant", kLieferant))
            .Rows.Cast<DataRow>()
            .Select(zeile => new LagerkostenRegelnDto
            {
                RegelNr = Convert.ToInt64(zeile["kAbrechnungLagerplatz"]),
                LieferantKey = new LieferantKey(Convert.ToInt32(zeile["kLieferant"])),
                WarenlagerKey = new WarenlagerKey(Convert.ToInt32(zeile["kWarenLager"])),
                WarenLagerBereichKey = new WarenLagerBereichKey(Convert.ToInt32(zeile["kWMSLagerBereich"])),
                WarenLagerPlatzTyp = Convert.ToInt32(zeile["kWarenLagerPlatzTyp"]),
                WarenLagerPlatzKey = Convert.ToInt32(zeile["kWarenLagerPlatz"]) > 0 ? new WarenLagerPlatzKey(Convert.ToInt32(zeile["kWarenLagerPlatz"])) : null,
                LagerkostenBerechnung = Convert.ToInt32(zeile["nLagerkostenBerechnung"]),
                ArtikelKey = Convert.ToInt32(zeile["kArtikel"]) > 0 ? new ArtikelKey(Convert.ToInt32(zeile["kArtikel"])) : null,
                Artikelnummer = zeile.IsNull("cArtNr") ? null : Convert.ToString(zeile["cArtNr"]),
                VkPreis = zeile.IsNull("fVKNetto") ? (decimal?)null : Convert.ToDecimal(zeile["fVKNetto"]),
                Modus = Convert.ToInt32(zeile["nModus"])
            })
            .ToList();
    }

    /// <summary>The rule that holds for the bin of the warehouse (its area and type, 0 for none); none where no rule does.</summary>
    public static LagerkostenRegelnDto Finden(IEnumerable<LagerkostenRegelnDto> regeln, int kWarenLager, int kBereich, int kPlatztyp, int kPlatz)
    {
        List<LagerkostenRegelnDto> lager = regeln.Where(regel => regel.WarenlagerKey?.kWarenlager == kWarenLager).ToList();
        Func<LagerkostenRegelnDto, bool>[] stufen =
        {
            regel => regel.Modus == (int)Modus.Einlagerungspreise && Platz(regel) == kPlatz,
            regel => regel.Modus != (int)Modus.Einlagerungspreise && Platz(regel) == kPlatz,
            regel => Platz(regel) == 0 && kBereich > 0 && kPlatztyp > 0 && Bereich(regel) == kBereich && regel.WarenLagerPlatzTyp == kPlatztyp,
            regel => Platz(regel) == 0 && kPlatztyp > 0 && Bereich(regel) == 0 && regel.WarenLagerPlatzTyp == kPlatztyp,
            regel => Platz(regel) == 0 && kBereich > 0 && Bereich(regel) == kBereich && regel.WarenLagerPlatzTyp == 0,
            regel => Platz(regel) == 0 && Bereich(regel) == 0 && regel.WarenLagerPlatzTyp == 0
        };
        return stufen.Select(stufe => lager.FirstOrDefault(stufe)).FirstOrDefault(regel => regel != null);
    }

    /// <summary>What the rule applies to, as its row in the rule list names it.</summary>
    public static Modus ModusVon(LagerkostenRegelnDto regel)
    {
        if (regel.Modus == (int)Modus.Einlagerungspreise)
            return Modus.Einlagerungspreise;
        if (Platz(regel) > 0)
            return Modus.LagerPlatz;
        if (Bereich(regel) > 0 && regel.WarenLagerPlatzTyp > 0)
            return Modus.LagerBereichUndPlatztyp;
        if (regel.WarenLagerPlatzTyp > 0)
            return Modus.Platztyp;
        return Bereich(regel) > 0 ? Modus.Lagerbereich : Modus.Lager;
    }

    private static int Platz(LagerkostenRegelnDto regel) => regel.WarenLagerPlatzKey?.kWarenLagerPlatz ?? 0;

    private static int Bereich(LagerkostenRegelnDto regel) => regel.WarenLagerBereichKey?.kLagerBereich ?? 0;
}
