/*
 * Carries one configuration item's fields between callers and KonfigitemBusinessService. The
 * constructor starts LangItems and PriceItems as empty collections, so callers can add entries
 * without null checks. PriceItems groups its price entries under integer keys.
 */
using System.Collections.Generic;
using melveFen.Classes.Tools;

namespace melveFen.Forms.KonfigurationsGruppen.Services;

internal class KonfigitemData {
    public KonfigitemData() {
        LangItems = new List<LangItem>();
        PriceItems = new();
    }

    public int kKonfigitem { get; set; }
    public int kKonfiggruppe { get; set; }
    public int kArtikel { get; set; }
    public bool bSelektiert { get; set; }
    public bool bEmpfohlen { get; set; }
    public bool bName { get; set; }
    public bool bPreis { get; set; }
    public bool bRabatt { get; set; }
    public bool bZuschlag { get; set; }
    public bool bIgnoreMultiplier { get; set; }
    public double fMin { get; set; }
    public double fMax { get; set; }
    public double fInitial { get; set; }
    public int nSort { get; set; }
    public double fStandardpreis { get; set; }
    public List<LangItem> LangItems { get; set; }
    public Dictionary<int, List<PreisItemKonfig>> PriceItems { get; set; }
}
