using System.Collections.Generic;
using System.Linq;
using cyteVo;

namespace prireTec.classes.solsaTec.Ticketsystem
{
    /// <summary>
    /// Ein Datensatz aus Ticketsystem.tTicket: ein Ticket mit seiner eindeutigen Nummer, seinem Ersteller und seinem
    /// Bearbeiter; als Workflow-Objekt starten die Ereignisse am Ticket die Workflows der Tickets.
    /// </summary>
    public class cylatroTicket : cylatroObject, IDispatchableObjekt, IBrowsableObject
    {
        public cylatroTicket()
            : base("Ticketsystem.tTicket", "kTicket")
        {
        }

        /// <summary>Lädt das Ticket mit dem Schlüssel.</summary>
        public cylatroTicket(int kTicket)
            : this()
        {
            fillFromDB(kTicket);
        }

        public int kTicket
        {
            get { return getInt("kTicket"); }
            set { set("kTicket", value); }
        }

        /// <summary>Die Nummer, unter der das Ticket geführt wird.</summary>
        public string cEindeutigeId
        {
            get { return get("cEindeutigeId", true); }
            set { set("cEindeutigeId", value); }
        }

        /// <summary>Der Benutzer, dem das Ticket zugewiesen ist.</summary>
        public int kBenutzer_Bearbeiter
        {
            get { return getInt("kBenutzer_Bearbeiter"); }
            set { set("kBenutzer_Bearbeiter", value); }
        }

        /// <summary>Der Benutzer, der das Ticket erstellt hat.</summary>
        public int kBenutzer_Ersteller
        {
            get { return getInt("kBenutzer_Ersteller"); }
            set { set("kBenutzer_Ersteller", value); }
        }

        /// <summary>Der Status des Tickets (Ticketsystem.tStatus).</summary>
        public int kStatus
        {
            get { return getInt("kStatus"); }
            set { set("kStatus", value); }
        }

        public int BrowsePK => kTicket;

        public string DisplayValue => cEindeutigeId;

        /// <summary>Keine Filter: jedes Ticket kann gesucht werden.</summary>
        public IEnumerable<IBrowsableObject> FilterList => Enumerable.Empty<IBrowsableObject>();

        /// <summary>Lädt das Ticket mit dem Schlüssel.</summary>
        public void fillByBrowsePK(int browsePK)
        {
            fillFromDB(browsePK);
        }
    }
}
