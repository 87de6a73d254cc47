using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Allgemein;
using prireTec;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.ApplicationServices
{
    /// <summary>
    /// An article's overselling per online shop (platform 2, as the shops' picture and text rows name it): one row each in
    /// dbo.tArtikelPlattformUeberverkauf (no file names where it is kept: chosen, prireTec/sql/dbo.tArtikelPlattformUeberverkauf.sql).
    /// Each call opens a connection of the factory that the container hands in. The overselling workflow action's members
    /// list the platforms of tPlattform too, but the shops' one, which stands once for each shop (no row: no overselling),
    /// through the Wawi's connection (<see cref="DB"/>), as the workflows' other services.
    /// </summary>
    public class UeberverkaeufeService : IUeberverkaeufeService
    {
        /// <summary>The platform of the online shops.</summary>
        private const int PlattformOnlineshop = 2;

        private readonly Func<IDatabaseConnection> _connectionFactory;

        public UeberverkaeufeService(Func<IDatabaseConnection> connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>One entry per shop of the Wawi: the article's stored overselling there, else none.</summary>
        public List<PlattformUeberverkauf> GetArtikelPlattformUeberverkaeufeList(ArtikelKey artikel)
        {
            using (var connection = _connectionFactory())
            {
                return connection.Query<Zeile>(
                        @"SELECT tShop.kShop, CAST(ISNULL(tArtikelPlattformUeberverkauf.nUeberverkaufMoeglich, 0) AS BIT) AS UeberverkaufMoeglich
FROM dbo.tShop
LEFT JOIN dbo.tArtikelPlattformUeberverkauf ON tArtikelPlattformUeberverkauf.kShop = tShop.kShop
    AND tArtikelPlattformUeberverkauf.kPlattform = @kPlattform AND tArtikelPlattformUeberverkauf.kArtikel = @kArtikel
ORDER BY tShop.kShop",
                        new { kArtikel = artikel.kArtikel, kPlattform = PlattformOnlineshop })
                    .Select(z => new PlattformUeberverkauf
                    {
                        PlattformKey = new PlattformKey(PlattformOnlineshop),
                        ShopKey = new ShopKey(z.kShop),
                        UeberverkaufMoeglich = z.UeberverkaufMoeglich,
                    })
                    .ToList();
            }
        }

        /// <summary>Writes each entry's overselling for the article (a new row or the existing one changed).</summary>
        public void SavePlattformUeberverkaeufeAmeise(ArtikelKey artikel, IEnumerable<PlattformUeberverkauf> ueberverkaeufe)
        {
            using (var connection = _connectionFactory())
            {
                foreach (PlattformUeberverkauf ueberverkauf in ueberverkaeufe)
                {
                    connection.ExecuteNonQuery(
                        @"MERGE dbo.tArtikelPlattformUeberverkauf AS ziel
USING (SELECT @kArtikel AS kArtikel, @kPlattform AS kPlattform, @kShop AS kShop) AS quelle
    ON ziel.kArtikel = quelle.kArtikel AND ziel.kPlattform = quelle.kPlattform AND ziel.kShop = quelle.kShop
WHEN MATCHED THEN UPDATE SET nUeberverkaufMoeglich = @nUeberverkaufMoeglich
WHEN NOT MATCHED THEN INSERT (kArtikel, kPlattform, kShop, nUeberverkaufMoeglich) VALUES (@kArtikel, @kPlattform, @kShop, @nUeberverkaufMoeglich);",
                        new
                        {
                            kArtikel = artikel.kArtikel,
                            kPlattform = ueberverkauf.PlattformKey?.kPlattform ?? PlattformOnlineshop,
                            kShop = ueberverkauf.ShopKey?.kShop ?? 0,
                            nUeberverkaufMoeglich = ueberverkauf.UeberverkaufMoeglich ? 1 : 0,
                        });
                }
            }
        }

        /// <summary>The platforms of tPlattform but the shops' one, and one entry for each shop.</summary>
        private const string PlattformenSql = @"SELECT tPlattform.nPlattform AS kPlattform, 0 AS kShop, tPlattform.cName
FROM dbo.tPlattform
WHERE tPlattform.nPlattform <> @nShop
UNION ALL
SELECT @nShop, tShop.kShop, tShop.cName
FROM dbo.tShop";

        public IList<IArtikelPlattformUeberverkauf> GetPlattformUeberverkaeufeForNewArtikel()
        {
            return Lesen(DB.getDataRows(PlattformenSql + "\r\nORDER BY 1, 2", new pelriTix("@nShop", PlattformOnlineshop)));
        }

        public IList<IArtikelPlattformUeberverkauf> GetArtikelUeberverkauefe(ArtikelKey artikel)
        {
            return Lesen(DB.getDataRows($@"SELECT Plattform.kPlattform, Plattform.kShop, Plattform.cName, ISNULL(Ueberverkauf.nUeberverkaufMoeglich, 0) AS nUeberverkaufMoeglich
FROM ({PlattformenSql}) AS Plattform
LEFT JOIN dbo.tArtikelPlattformUeberverkauf AS Ueberverkauf ON Ueberverkauf.kArtikel = @kArtikel
    AND Ueberverkauf.kPlattform = Plattform.kPlattform AND Ueberverkauf.kShop = Plattform.kShop
ORDER BY 1, 2", new pelriTix("@nShop", PlattformOnlineshop), new pelriTix("@kArtikel", artikel.kArtikel)));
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
            return zeilen.Rows.Cast<DataRow>().Select(zeile => (IArtikelPlattformUeberverkauf)new PlattformUeberverkauf
            {
                PlattformKey = new PlattformKey(Convert.ToInt32(zeile["kPlattform"])),
                ShopKey = Convert.ToInt32(zeile["kShop"]) > 0 ? new ShopKey(Convert.ToInt32(zeile["kShop"])) : null,
                Name = zeile["cName"] as string ?? string.Empty,
                UeberverkaufMoeglich = zeile.Table.Columns.Contains("nUeberverkaufMoeglich") && Convert.ToInt32(zeile["nUeberverkaufMoeglich"]) != 0
            }).ToList();
        }

        private sealed class Zeile
        {
            public int kShop { get; set; }

            public bool UeberverkaufMoeglich { get; set; }
        }
    }
}
