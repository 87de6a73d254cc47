using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Allgemein;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Workflows.Services;

/// <summary>
/// The articles' overselling per platform (dbo.tArtikelPlattformUeberverkauf: kArtikel, kPlattform, kShop,
/// nUeberverkaufMoeglich; chosen, prireTec/sql/dbo.tArtikelPlattformUeberverkauf.sql). The platforms are those of tPlattform
/// but the online shops' one (<see cref="cylatroPlattform.PlattformTyp.SHOP"/>), which stands once for each shop of tShop;
/// where an article has no row for one, its general overselling (tArtikel.cLagerKleinerNull) holds.
/// </summary>
public class UeberverkaeufeService : IUeberverkaeufeService
{
    private const string PlattformenSql = @"SELECT tPlattform.nPlattform AS kPlattform, 0 AS kShop, tPlattform.cName
FROM dbo.tPlattform
WHERE tPlattform.nPlattform <> @nShop
UNION ALL
SELECT @nShop, tShop.kShop, tShop.cName
FROM dbo.tShop";

    public IList<IArtikelPlattformUeberverkauf> GetPlattformUeberverkaeufeForNewArtikel()
    {
        return Lesen(DB.getDataRows(PlattformenSql + "\r\nORDER BY 1, 2", new pelriTix("@nShop", (int)cylatroPlattform.PlattformTyp.SHOP)));
    }

    public IList<IArtikelPlattformUeberverkauf> GetArtikelUeberverkauefe(ArtikelKey artikel)
    {
        return Lesen(DB.getDataRows($@"SELECT Plattform.kPlattform, Plattform.kShop, Plattform.cName,
    COALESCE(Ueberverkauf.nUeberverkaufMoeglich, CASE WHEN tArtikel.cLagerKleinerNull = 'Y' THEN 1 ELSE 0 END) AS nUeberverkaufMoeglich
FROM ({PlattformenSql}) AS Plattform
JOIN dbo.tArtikel ON tArtikel.kArtikel = @kArtikel
LEFT JOIN dbo.tArtikelPlattformUeberverkauf AS Ueberverkauf ON Ueberverkauf.kArtikel = @kArtikel
    AND Ueberverkauf.kPlattform = Plattform.kPlattform AND Ueberverkauf.kShop = Plattform.kShop
ORDER BY 1, 2", new pelriTix("@nShop", (int)cylatroPlattform.PlattformTyp.SHOP), new pelriTix("@kArtikel", artikel.kArtikel)));
    }

    public void SavePlattformUeberverkaeufe(ArtikelKey artikel, IEnumerable<IArtikelPlattformUeberverkauf> ueberverkaeufe)
    {
        foreach (IArtikelPlattformUeberverkauf ueberverkauf in ueberverkaeufe)
        {
            DB.executeNonQuery(@"UPDATE dbo.tArtikelPlattformUeberverkauf SET nUeberverkaufMoeglich = @nUeberverkaufMoeglich
WHERE kArtikel = @kArtikel AND kPlattform = @kPlattform AND kShop = @kShop;
IF @@ROWCOUNT = 0
    INSERT INTO dbo.tArtikelPlattformUeberverkauf (kArtikel, kPlattform, kShop, nUeberverkaufMoeglich) VALUES (@kArtikel, @kPlattform, @kShop, @nUeberverkaufMoeglich)",
                new pelriTix("@kArtikel", artikel.kArtikel), new pelriTix("@kPlattform", ueberverkauf.PlattformKey.kPlattform),
                new pelriTix("@kShop", ueberverkauf.ShopKey?.kShop ?? 0), new pelriTix("@nUeberverkaufMoeglich", ueberverkauf.UeberverkaufMoeglich ? 1 : 0));
        }
    }

    private static IList<IArtikelPlattformUeberverkauf> Lesen(DataTable zeilen)
    {
        return zeilen.Rows.Cast<DataRow>().Select(zeile => (IArtikelPlattformUeberverkauf)new ArtikelPlattformUeberverkauf
        {
            PlattformKey = new PlattformKey(Convert.ToInt32(zeile["kPlattform"])),
            ShopKey = Convert.ToInt32(zeile["kShop"]) > 0 ? new ShopKey(Convert.ToInt32(zeile["kShop"])) : null,
            Name = zeile["cName"] as string ?? string.Empty,
            UeberverkaufMoeglich = zeile.Table.Columns.Contains("nUeberverkaufMoeglich") && Convert.ToInt32(zeile["nUeberverkaufMoeglich"]) != 0
        }).ToList();
    }

    private sealed class ArtikelPlattformUeberverkauf : IArtikelPlattformUeberverkauf
    {
        public PlattformKey PlattformKey { get; set; }

        public ShopKey ShopKey { get; set; }

        public string Name { get; set; }

        public bool UeberverkaufMoeglich { get; set; }
    }
}
