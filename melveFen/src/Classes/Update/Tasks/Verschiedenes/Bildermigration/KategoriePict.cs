/*
 * Reads at most 50 rows from tkategoriepict, ordered by category key, and wraps each row's picture
 * bytes, path, modification stamp and keys as a KategoriePict. GetNext takes no starting key, so
 * while the table is unchanged every call returns the same rows.
 */
namespace melveFen.Classes.Update.Tasks.Verschiedenes.Bildermigration
{
    using System.Linq;

    using prireTec;

    internal class KategoriePict : IImagemigration
    {
        public static System.Collections.Generic.IList<KategoriePict> GetNext()
        {
            // Only the category key is sorted on, so several pictures of one category come back in
            // no fixed order relative to each other. A null cPath reads as "unbekannt", a null
            // pict as an empty array, a null dMod as the current time in invariant format, and
            // null keys as 0.
            var liste = DB.ConnectionFactory()
                          .ConnectAndExecute(
                              connection =>
                              connection.QueryReader(
                                  r =>
                                      new KategoriePict
                                          {
                                              Bilddaten = r.GetNullSafeValue("pict", new byte[0]), 
                                              DateTimeMod = r.GetNullSafeValue("dMod", System.DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)), 
                                              Path = r.GetNullSafeValue("cPath", "unbekannt"), 
                                              Pk = r.GetNullSafeValue("kKategoriePict", 0), 
                                              MainPk = r.GetNullSafeValue("tKategorie_kKategorie", 0)
                                          }, 
                                  "SELECT TOP 50 kKategoriePict, tKategorie_kKategorie, dMod, cPath, pict FROM tkategoriepict ORDER BY tKategorie_kKategorie")
                                 .ToList());
            return liste;
        }

        public string DateTimeMod;

        /// <summary>
        /// "unbekannt" when cPath is null.
        /// </summary>
        public string Path;

        public byte[] Bilddaten { get; set; }

        public int Pk { get; private set; }

        public int MainPk { get; private set; }
    }
}
