/*
 * Pages through tEigenschaftWertPict in ascending key order, at most 50 rows per call, and wraps
 * each row as an EigenschaftWertPict with its picture bytes, owner key and modification stamp.
 */
namespace melveFen.Classes.Update.Tasks.Verschiedenes.Bildermigration
{
    using System;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Linq;

    using prireTec;

    internal class EigenschaftWertPict : IImagemigration
    {
        /// <summary>
        /// Only rows with a key above lastPk are returned. With lastPk 0 the call returns the 50
        /// lowest keys; passing the largest Pk of that batch returns the next ones. Once no larger
        /// key exists, the list is empty. A null pict becomes an empty array, null keys become 0,
        /// and a null dMod becomes the current time as an invariant-culture string.
        /// </summary>
        public static System.Collections.Generic.IList<EigenschaftWertPict> GetNext(int lastPk)
        {
            var liste = DB.ConnectionFactory()
                          .ConnectAndExecute(
                              connection =>
                              connection.QueryReader(
                                  r =>
                                  new EigenschaftWertPict
                                      {
                                          Bilddaten =
                                              r.GetNullSafeValue("pict", new byte[0]), 
                                          DateTimeMod =
                                              r.GetNullSafeValue(
                                                  "dMod", 
                                                  DateTime.Now.ToString(CultureInfo.InvariantCulture)), 
                                          Pk = r.GetNullSafeValue("kEigenschaftWertPict", 0), 
                                          MainPk = r.GetNullSafeValue("kEigenschaftWert", 0)
                                      }, 
                                  "SELECT TOP 50 kEigenschaftWertPict, pict, kEigenschaftWert, dMod FROM tEigenschaftWertPict WHERE kEigenschaftWertPict > @lastPk ORDER BY kEigenschaftWertPict", 
                                  new SqlParameter("@lastPk", lastPk))
                                 .ToList());
            return liste;
        }

        /// <summary>
        /// Text form of dMod; for a null dMod it is the time of reading.
        /// </summary>
        public string DateTimeMod;

        public byte[] Bilddaten { get; set; }

        public int MainPk { get; private set; }

        public int Pk { get; private set; }
    }
}
