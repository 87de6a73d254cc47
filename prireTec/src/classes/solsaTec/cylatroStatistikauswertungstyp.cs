/*
 * Represents one kind of statistics evaluation from tStatistikAuswertungstyp, with its name and
 * the fixed list of periods it offers. The key-based constructor chains to the parameterless one,
 * so the table and primary key are set before fillFromDB runs. StatistikControlItemTimes builds a
 * new list on each call, so changes to one list do not reach the next caller.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tStatistikauswertungstyp.
    /// </summary>
    public partial class cylatroStatistikauswertungstyp : cylatroStatistikauswertungstypBase
    {
        /// <summary>
        /// Binds the record to tStatistikAuswertungstyp, with kStatistikAuswertungstyp as its
        /// primary key.
        /// </summary>
        public cylatroStatistikauswertungstyp()
            : base("tStatistikAuswertungstyp", "kStatistikAuswertungstyp")
        {
        }

        /// <summary>Lädt die Art mit dem Schlüssel; 0 lädt nichts.</summary>
        public cylatroStatistikauswertungstyp(int kStatistikAuswertungstyp)
            : this()
        {
            // Zero and negative keys skip the database read and leave an empty record.
            if (kStatistikAuswertungstyp > 0)
                fillFromDB(kStatistikAuswertungstyp);
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Die Zeiträume, die eine Auswertung anbietet.</summary>
        public List<cylatroStatistikControlItem> StatistikControlItemTimes => new List<cylatroStatistikControlItem>
        {
            new cylatroStatistikControlItem("Heute"),
            new cylatroStatistikControlItem("Gestern"),
            new cylatroStatistikControlItem("Diese Woche"),
            new cylatroStatistikControlItem("Letzte Woche"),
            new cylatroStatistikControlItem("Dieser Monat"),
            new cylatroStatistikControlItem("Letzter Monat"),
            new cylatroStatistikControlItem("Dieses Jahr"),
            new cylatroStatistikControlItem("Letztes Jahr"),
            new cylatroStatistikControlItem("Benutzerdefiniert")
        };
    }
}
