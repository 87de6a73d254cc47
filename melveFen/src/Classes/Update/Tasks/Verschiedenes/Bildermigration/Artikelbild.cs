/*
 * Reads image rows from dbo.tArtikelBild in batches of at most 50 and turns each row into an
 * Artikelbild holding the raw picture bytes, its keys, the modification stamp and the sort fields.
 * GetNext takes no starting key, unlike the key-paged readers beside it, so while the table is
 * unchanged every call returns the same first rows.
 */
namespace melveFen.Classes.Update.Tasks.Verschiedenes.Bildermigration
{
    using System;
    using System.Data.SqlClient;
    using System.Linq;

    using prireTec;

    using lanvaFen.Image;

    internal class Artikelbild : IImagemigration
    {
        public static System.Collections.Generic.IList<Artikelbild> GetNext()
        {
            // Rows with kMainArtikelBild = 0 come first, then rows are grouped by kArtikel, and
            // within an article a numeric cInetPict sorts by value, so "2" comes before "10"; a
            // non-numeric cInetPict maps to 9999999 and sorts last. A null column becomes a
            // default: 0 for the keys and nNr, an empty array for pict, an empty string for
            // cInetPict, and the current time as an invariant-culture string for dMod.
            var liste = DB.ConnectionFactory()
                          .ConnectAndExecute(
                              connection =>
                              connection.QueryReader(
                                  r =>
                                      new Artikelbild
                                          {
                                              MainPk = r.GetNullSafeValue("kArtikel", 0), 
                                              Bilddaten = r.GetNullSafeValue("pict", new byte[0]), 
                                              DateTimeMod = r.GetNullSafeValue("dMod", DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)), 
                                              InetPict = r.GetNullSafeValue("cInetPict", string.Empty), 
                                              MainArtikelPk = r.GetNullSafeValue("kMainArtikelBild", 0), 
                                              Pk = r.GetNullSafeValue("kArtikelBild", 0), 
                                              Nr = r.GetNullSafeValue<byte>("nNr", 0x00)
                                          }, 
                                  "SELECT TOP 50 kArtikelBild, kArtikel, pict, cInetPict, dMod, kMainArtikelBild, nNr FROM dbo.tArtikelBild ORDER BY CASE WHEN kMainArtikelBild = 0 THEN 0 ELSE 1 END, kArtikel, CASE WHEN ISNUMERIC(cInetPict) = 1 THEN CONVERT(INT, cInetPict) ELSE 9999999 END")
                                  .ToList());
            return liste;
        }

        /// <summary>
        /// Kept as text; when dMod is null it holds the time of reading rather than a stored time.
        /// </summary>
        public string DateTimeMod;

        public string InetPict;

        public int MainArtikelPk;

        public int Nr;

        public byte[] Bilddaten { get; set; }

        public int MainPk { get; private set; }

        public int Pk { get; private set; }
    }
}
