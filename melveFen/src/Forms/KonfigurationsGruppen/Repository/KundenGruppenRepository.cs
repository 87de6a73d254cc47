/*
 * Reads customer groups and category discounts from the database. KundenGruppenRepository lists
 * either every customer group or only those assigned to one web shop, mapping rows to
 * KundenGruppenObject through its Column attributes. It also looks up the highest category
 * discount for an article and customer group in a shop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.KonfigurationsGruppen;

namespace melveFen.Forms.KonfigurationsGruppen.Repository;

public sealed class KundenGruppenObject
{
    public KundenGruppenObject()
    {
    }

    /// <summary>
    /// kShop defaults to 0, the same value the shop-independent query returns for every row.
    /// </summary>
    public KundenGruppenObject(int kKundenGruppe, string cName, decimal? fRabatt, int kShop = 0)
    {
        Kundengruppe = kKundenGruppe;
        Name = cName;
        Rabatt = fRabatt;
        Shop = kShop;
    }

    [Column("kKundenGruppe")]
    public int Kundengruppe { get; set; }

    [Column("cName")]
    public string Name { get; set; }

    [Column("fRabatt")]
    public decimal? Rabatt { get; set; }

    [Column("kShop")]
    public int Shop { get; set; }
}

public sealed class KundenGruppenRepository : IKundenGruppenRepository
{
    /// <summary>
    /// These overloads unwrap the key objects and delegate to the int-based methods below.
    /// </summary>
    public IEnumerable<KundenGruppenObject> GetKundenGruppen(ShopKey shop) => GetKundenGruppen(shop.kShop);

    public decimal GetKategorieRabatt(ArtikelKey artikel, KundenGruppeKey kundenGruppe, ShopKey shop) => GetKategorieRabatt(artikel.kArtikel, kundenGruppe.kKundenGruppe, shop.kShop);

    public List<KundenGruppenObject> GetKundenGruppen(int kShop = 0)
    {
        List<KundenGruppenObject> result;
        // Zero or a negative id selects all groups with kShop set to 0. A positive id returns only
        // the groups linked to that web shop, passing the id as a query parameter.
        if (kShop <= 0)
        {
            using var dbConnection = new DatabaseConnection();
            result = dbConnection.Query<KundenGruppenObject>(SqlWithoutShop).ToList();
        }
        else
        {
            using var dbConnection = new DatabaseConnection();
            var dbParameter = new ParameterBuilder().Next("kShop", kShop);
            result = dbConnection.Query<KundenGruppenObject>(SqlWithShop, new IDbDataParameter[] { dbParameter }).ToList();
        }

        return result;
    }

    public decimal GetKategorieRabatt(int kArtikel, int kKundengruppe, int kShop)
    {
        decimal kategorieRabatt = 0;
        var sql = $@"SELECT fRabatt FROM tKategorieRabatt
LEFT JOIN tKategorieartikel ON tKategorieRabatt.kKategorie = tKategorieartikel.kKategorie
WHERE tKategorieartikel.kArtikel = {kArtikel} 
AND tKategorieRabatt.kKundenGruppe = {kKundengruppe} 
AND tKategorieRabatt.kShop = {kShop}
ORDER BY tKategorieRabatt.fRabatt DESC";


        // Rows are sorted by fRabatt in descending order, so the first row carries the largest
        // discount of any category the article belongs to.
        var dr = prireTec.DB.getDataRows(sql).Rows.Cast<DataRow>().FirstOrDefault();
        if (dr != null)
        {
            // If there is no row, or Convert.ToDecimal rejects the value (for example a database
            // NULL), the result stays at 0.
            try
            {
                kategorieRabatt = Convert.ToDecimal(dr[0]);
            }
            catch
            {
            }
        }

        return kategorieRabatt;
    }

    /// <summary>
    /// kWebShop is aliased to kShop so that it maps onto the Shop property.
    /// </summary>
    private static readonly string SqlWithShop =
        @"SELECT tKundenGruppe.kKundenGruppe, cName, fRabatt, tShopKundenGruppe.kWebShop as kShop 
                                                       FROM dbo.tKundenGruppe 
                                                       JOIN dbo.tShopKundenGruppe ON tShopKundenGruppe.kKundenGruppe = tKundenGruppe.kKundenGruppe 
                                                       WHERE tShopKundenGruppe.kWebShop = @kShop";

    private static readonly string SqlWithoutShop =
        @"SELECT kKundenGruppe, cName, fRabatt, 0 as kShop 
                                                          FROM dbo.tKundenGruppe;";
}
