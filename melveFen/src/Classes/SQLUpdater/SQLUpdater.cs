/*
 * Brings the database schema up to the program version. It reads the stored version from tVersion
 * and the program's version, removes the dots from both and compares them as integers. It then
 * picks the registered version steps that lie after the stored version, up to and including the
 * target, and runs each in list order. Each step runs with or without a transaction, and the
 * results are summed.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.SQLUpdater.Versionen;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.SQLUpdater
{
    public class SQLUpdater
    {
        private List<SqlUpdaterVersion> lVersionen = new List<SqlUpdaterVersion>();

        public SQLUpdater()
        {
            // getVersionen walks this list in order and uses position to decide where to start and
            // stop, so steps must be added in ascending version order.
            lVersionen.Add(new Version099892_Final());
            lVersionen.Add(new Version099893());
        }
        
        public int update(bool bTransaction = false)
        {
            cylatroVersion oVersion = new cylatroVersion();
            oVersion.fillFromDB("SELECT cVersion FROM tVersion");
            int nStartversion;
            // "1.4.1" becomes 141. If parsing fails, the value stays 0, no step matches, and
            // update returns 0.
            int.TryParse(oVersion.cVersion.Replace(".", ""), out nStartversion);

            int nEndversion;
            int.TryParse(WawiVersion.Version.ToString().Replace(".", ""), out nEndversion);

            List<SqlUpdaterVersion> lVersionenFuersUpdate = getVersionen(nStartversion, nEndversion);
            if (!lVersionenFuersUpdate.Any())
                return 0;

            return updateVersionen(lVersionenFuersUpdate, oVersion, bTransaction);
        }

        private List<SqlUpdaterVersion> getVersionen(int nStartVersion, int nEndVersion)
        {
            bool bStart = false;
            List<SqlUpdaterVersion> lVersionen = new List<SqlUpdaterVersion>();

            // Selbe Versionen (Test-Versionen) nicht updaten e.g: 1.4.1 -> 1.4.1
            if (nStartVersion == nEndVersion)
                return lVersionen;

            // If the stored version matches no step and is not 99891, nothing is collected. If no
            // step equals the target version, every step after the start is taken.
            foreach (var item in this.lVersionen)
            {
                // The list is ordered by version; collection starts after the stored version, which
                // is already applied. Start version 99891 takes every step from the first one on.
                if (item.Version == nStartVersion || nStartVersion ==  99891)
                {
                    bStart = true;
                }
                if (bStart && item.Version != nStartVersion)
                {
                    lVersionen.Add(item);
                }
                //ist wenn die aktuelle Cylatro Wawi version <= als Startversion ist (e.g. Version 1.12.1 Wawi ist aber 1.12.2)
                if (item.Version == nEndVersion)
                    break;
            }

            return lVersionen;
        }

        private int updateVersionen(List<SqlUpdaterVersion> lVersionenFuersUpdate, cylatroVersion oVersion, bool bTransaction = false)
        {
            if (oVersion == null)
                return 1;
            
            int nResult = 0;

            foreach (var item in lVersionenFuersUpdate)
            {
                // bTransaction chooses between each step's updateTransaction and update; the step
                // receives the version object read from tVersion.
                nResult += bTransaction ? item.updateTransaction(oVersion) : item.update(oVersion);
            }

            return nResult;
        }
    }
}
