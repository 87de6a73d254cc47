/*
 * Wraps a ticket so that a browse view can show the assigned user and the creator of that ticket.
 * Each read of either property looks up the user by key again and always returns a BenutzerProxy,
 * never null.
 */
using System.ComponentModel;
using System.Linq;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Ticketsystem;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Models.PropertyProxy.Ticketsystem
{
    public class TicketBenutzerProxy : PropertyProxyBaseClass<cylatroTicket>
    {
        public TicketBenutzerProxy(cylatroTicket proxyObject) : base(proxyObject)
        {
        }

        public TicketBenutzerProxy()
        {
        }

        [DisplayName(@"Zugewiesen an"), Visible(VisibleAttributeModes.Browse)]
        public BenutzerProxy BenutzerZugewiesen
        { 
            get
            {
                // Looks up the user stored in kBenutzer_Bearbeiter and takes the first match. If
                // nothing is found, an empty BenutzerProxy is returned instead of null, so
                // bindings that read its members still get an object.
                var benutzer = cylatroBenutzerList.FindByBenutzer(_proxyObject.kBenutzer_Bearbeiter).FirstOrDefault();

                if (benutzer == null)
                {
                    return new BenutzerProxy();
                }
                
                return new BenutzerProxy(benutzer);
            }
        }
        
        [DisplayName(@"Erstellt von"), Visible(VisibleAttributeModes.Browse)]
        public BenutzerProxy BenutzerErsteller
        {
            get
            {
                // Same lookup and empty-proxy fallback as BenutzerZugewiesen, but keyed on
                // kBenutzer_Ersteller.
                var benutzer = cylatroBenutzerList.FindByBenutzer(_proxyObject.kBenutzer_Ersteller).FirstOrDefault();
                
                if (benutzer == null)
                {
                    return new BenutzerProxy();
                }
                
                return new BenutzerProxy(benutzer);
            }
        }
    }
}
