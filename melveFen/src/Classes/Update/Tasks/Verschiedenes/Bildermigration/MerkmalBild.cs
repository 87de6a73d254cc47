/*
 * Pages through tMerkmalBild in ascending key order, at most 50 rows per call, and wraps each
 * row's picture bytes with its own key and the kMerkmal key.
 */
namespace melveFen.Classes.Update.Tasks.Verschiedenes.Bildermigration
{
    using System.Data.SqlClient;
    using System.Linq;

    using prireTec;

    internal class MerkmalBild : IImagemigration
    {
        /// <summary>
        /// Returns only keys above lastPk. To continue, the caller passes the largest Pk of the
        /// previous batch, starting from 0, and gets an empty list once no key is larger. A null
        /// pict becomes an empty array and null keys become 0.
        /// </summary>
        public static System.Collections.Generic.IList<MerkmalBild> GetNext(int lastPk)
        {
            var liste = DB.ConnectionFactory()
                          .ConnectAndExecute(
                              connection =>
                              connection.QueryReader(
                                  r =>
                                  new MerkmalBild
                                      {
                                          Bilddaten =
                                              r.GetNullSafeValue("pict", new byte[0]), 
                                          Pk = r.GetNullSafeValue("kMerkmalBild", 0), 
                                          MainPk = r.GetNullSafeValue("kMerkmal", 0)
                                      }, 
                                  "SELECT TOP 50 kMerkmalBild, kMerkmal, pict FROM tMerkmalBild WHERE kMerkmalBild > @lastPk ORDER BY kMerkmalBild", 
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
