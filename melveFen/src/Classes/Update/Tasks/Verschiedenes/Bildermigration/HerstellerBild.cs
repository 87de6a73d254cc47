/*
 * Pages through tHerstellerBild in ascending key order, at most 50 rows per call, and wraps each
 * row's picture bytes with its own key and the kHersteller key.
 */
namespace melveFen.Classes.Update.Tasks.Verschiedenes.Bildermigration
{
    using System.Data.SqlClient;
    using System.Linq;

    using prireTec;

    internal class HerstellerBild : IImagemigration
    {
        /// <summary>
        /// Returns only keys above lastPk. The caller passes the largest Pk of the previous batch
        /// to continue, starting from 0, and gets an empty list once no key is larger. Null keys
        /// read as 0.
        /// </summary>
        public static System.Collections.Generic.IList<HerstellerBild> GetNext(int lastPk)
        {
            var liste = DB.ConnectionFactory()
                          .ConnectAndExecute(
                              connection =>
                              connection.QueryReader(
                                  r =>
                                      new HerstellerBild
                                          {
                                              Bilddaten = r.GetNullSafeValue("pict", new byte[0]), 
                                              Pk = r.GetNullSafeValue("kHerstellerBild", 0), 
                                              MainPk = r.GetNullSafeValue("kHersteller", 0)
                                          }, 
                                  "SELECT TOP 50 kHerstellerBild, kHersteller, pict FROM tHerstellerBild WHERE kHerstellerBild > @lastPk ORDER BY kHerstellerBild", 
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
