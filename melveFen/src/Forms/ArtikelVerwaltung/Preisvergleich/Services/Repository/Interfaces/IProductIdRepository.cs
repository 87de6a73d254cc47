/*
 * Contract for a loader that takes EAN and ASIN lists and a product name through LoadData, and
 * exposes product IDs, price patterns, both ID lists and an Error property.
 */
using melveFen.Classes.plattformen.calls.preischeck;
using melveFen.Forms.ArtikelVerwaltung.Preisvergleich.Models;
using System;
using System.Collections.Generic;

namespace melveFen.Forms.ArtikelVerwaltung.Preisvergleich.Services.Repository.Interfaces
{
    public interface IProductIdRepository
    {
        List<sProductID> ProductIdList { get; set; }
        List<PricePattern> PatternList { get; }
        Exception Error { get; set; }
        List<string> EanList { get; }
        List<string> AsinList { get; }

        void LoadData(List<string> eanList, List<string> asinList, string produktName);
    }
}
