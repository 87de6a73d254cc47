using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWorkflowLog.
    /// </summary>
    public class evneRellogList : cylatroObjectList<evneRellog>
    {
        public void AddRange(IEnumerable<evneRellog> lEintraege)
        {
            foreach (evneRellog oEintrag in lEintraege)
            {
                Add(oEintrag);
            }
        }

        /// <summary>Schreibt jeden Eintrag als neue Zeile.</summary>
        public void Save()
        {
            insertInDB();
        }
    }
}
