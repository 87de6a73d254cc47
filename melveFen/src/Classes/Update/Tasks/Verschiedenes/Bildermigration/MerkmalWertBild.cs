/*
 * Pages through tMerkmalWertBild in ascending key order, at most 50 rows per call, and wraps each
 * row's picture bytes with its own key and the kMerkmalWert key.
 */
namespace melveFen.Classes.Update.Tasks.Verschiedenes.Bildermigration
{
    using System.Data.SqlClient;
    using System.Linq;

    using prireTec;

    internal class MerkmalWertBild : IImagemigration
    {
        /// <summary>
        /// Returns only keys above lastPk. For example, lastPk 0 yields up to the 50 lowest keys,
        /// and passing the largest Pk of that batch yields the next ones. The list is empty once no
        /// key is larger. A null pict becomes an empty array and null keys become 0.
        /// </summary>
        public static System.Collections.Generic.IList<MerkmalWertBild> GetNext(int lastPk)
        {
            var liste = DB.ConnectionFactory()
                          .ConnectAndExecute(
                              connection =>
                              connection.QueryReader(
                                  r =>
                                  new MerkmalWertBild
                                      {
                                          Bilddaten =
                                              r.GetNullSafeValue("pict", new byte[0]), 
                                          Pk = r.GetNullSafeValue("kMerkmalWertBild", 0), 
                                          MainPk = r.GetNullSafeValue("kMerkmalWert", 0)
                                      }, 
                                  "SELECT TOP 50 kMerkmalWertBild, kMerkmalWert, pict FROM tMerkmalWertBild WHERE kMerkmalWertBild > @lastPk ORDER BY kMerkmalWertBild", 
                                  new SqlParameter("@lastPk", lastPk)).ToList());
            return liste;
        }

        /// <summary>
        /// An empty array when the stored pict is null.
        /// </summary>
        public byte[] Bilddaten { get; set; }

        public int Pk { get; private set; }

        public int MainPk { get; private set; }
    }
}
