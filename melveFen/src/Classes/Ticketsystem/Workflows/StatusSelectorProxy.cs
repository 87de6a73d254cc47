/*
 * Lets a ticket's status be shown and picked in grids and search views by wrapping a cylatroStatus
 * in a property proxy. When built from a ticket, picking a status also writes its key back to that
 * ticket.
 */
using prireTec.classes.solsaTec.Ticketsystem;
using cyteVo;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Attributes;
using melveFen.Models.PropertyProxy;
using System.ComponentModel;

namespace melveFen.Classes.Ticketsystem.Workflows
{
    [DisplayName("Status")]
    public class StatusSelectorProxy : PropertyProxyBaseClass<cylatroStatus>, IDispatchableObjekt
    {
        private readonly cylatroTicket _ticket;

        public StatusSelectorProxy()
            : this(new cylatroStatus())
        {
        }

        /// <summary>
        /// Starts from the ticket's current status and keeps the ticket so that later picks update
        /// it.
        /// </summary>
        public StatusSelectorProxy(cylatroTicket ticket)
            : this(new cylatroStatus(ticket.kStatus))
        {
            _ticket = ticket;
        }

        public StatusSelectorProxy(cylatroStatus status)
            : base(status)
        {
        }

        [Visible(VisibleAttributeModes.DataGridView | VisibleAttributeModes.DetailView | VisibleAttributeModes.Query)]
        [DisplayName("Name"), SortProperty(0), ListViewColumn("Name", DisplayIndex = 1)]
        public string Name
        {
            get { return _proxyObject.cName; }
        }

        [DisplayName("--Suchen--"), SortProperty(0), Visible(VisibleAttributeModes.None)]
        public override int BrowsePK
        {
            get => _proxyObject.BrowsePK;
            // A key whose loaded status has no positive kStatus is ignored, so both the proxy and
            // the ticket keep their previous status.
            set
            {
                var newStatus = new cylatroStatus(value);
                if (newStatus.kStatus > 0)
                {
                    _proxyObject = newStatus;
                    // _ticket is set only by the ticket constructor; a proxy built otherwise
                    // updates only its own status.
                    if (_ticket != null)
                        _ticket.kStatus = newStatus.BrowsePK;
                }
            }
        }

        /// <summary>
        /// Reloads the wrapped status directly, without the kStatus check or the write-back to the
        /// ticket that the BrowsePK setter does.
        /// </summary>
        public override void fillByBrowsePK(int browsePK)
        {
            _proxyObject.fillByBrowsePK(browsePK);
        }
    }
}
