/*
 * Wraps a ticket for the browser list and shows its title, which is read from the ticket's
 * key-data record the first time it is needed.
 */
using prireTec.classes.solsaTec.Ticketsystem;
using prireTec;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using System;
using System.Linq;

namespace melveFen.Models.MVCModels.Browser.ProxyClasses
{
    internal class TicketBrowserProxy : ProxyBaseClass<cylatroTicket>
    {
        private Lazy<cylatroTicketeckdaten> _ticketEckdaten;

        public TicketBrowserProxy(cylatroTicket proxyObject) : base(proxyObject)
        {
            if (proxyObject is not null && proxyObject.ExistsInDB())
            {
                // The lookup waits until Titel is read; for a ticket not yet in the database the
                // field stays null, so Titel yields null.
                _ticketEckdaten = new Lazy<cylatroTicketeckdaten>(() => { return cylatroTicketeckdatenList.FindByTicket(proxyObject.kTicket).Single(); });
            }
        }

        public override void fillByBrowsePK(int browsePK)
        {
            base.fillByBrowsePK(browsePK);
            // Replaces any earlier lookup with one for the new key; Single throws if that ticket
            // has no key-data record or more than one.
            _ticketEckdaten = new Lazy<cylatroTicketeckdaten>(() => { return cylatroTicketeckdatenList.FindByTicket(browsePK).Single(); });
        }

        [ListViewColumn("Titel", IsEditable = false, DisplayIndex = 1)]
        public string? Titel => _ticketEckdaten?.Value.cTitelErsteNachricht;
    }
}
