using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Allgemein;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.ApplicationServices
{
    /// <summary>
    /// An article's overselling per online shop (platform 2, as the shops' picture and text rows name it): one row each in
    /// dbo.tArtikelPlattformUeberverkauf (no file names where it is kept: chosen, prireTec/sql/dbo.tArtikelPlattformUeberverkauf.sql).
    /// Each call opens a connection of the factory that the container hands in.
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

        private sealed class Zeile
        {
            public int kShop { get; set; }

            public bool UeberverkaufMoeglich { get; set; }
        }
    }
}
