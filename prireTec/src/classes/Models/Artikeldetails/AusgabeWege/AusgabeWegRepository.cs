/*
 * Lists every shop in tShop, ordered by name, as an output channel, through one shared instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;

namespace prireTec.classes.Models.Artikeldetails.AusgabeWege
{
    /// <summary>
    /// Reads the output channels of articles from the record layer's connection.
    /// </summary>
    public sealed class AusgabeWegRepository : IAusgabeWegRepository
    {
        public static AusgabeWegRepository Instance { get; } = new AusgabeWegRepository();

        public IEnumerable<IAusgabeWeg> GetAllShops(bool mitShop = false)
        {
            // Each row becomes a channel keyed by kShop, with nTyp cast to ShopTyp. With mitShop
            // set, the channel also gets a Shop that is active when nAktiv is not 0; otherwise its
            // Shop stays null. ToList reads all rows at once.
            return DB.getDataRows("SELECT kShop, cName, nTyp, nAktiv FROM dbo.tShop ORDER BY cName").Rows.Cast<DataRow>()
                .Select(row => (IAusgabeWeg)new AusgabeWeg(Convert.ToInt32(row["kShop"]), Convert.ToString(row["cName"]), (ShopTyp)Convert.ToInt32(row["nTyp"]),
                    mitShop ? new Shop.Shop(Convert.ToInt32(row["kShop"]), Convert.ToString(row["cName"]), Convert.ToInt32(row["nAktiv"]) != 0) : null))
                .ToList();
        }
    }
}
