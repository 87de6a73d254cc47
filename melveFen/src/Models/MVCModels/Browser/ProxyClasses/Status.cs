/*
 * Wraps a ticket-system status record for the browser list, showing its name as a column and
 * supplying the search query that matches status names.
 */
using System.Collections.Generic;
using prireTec.classes.solsaTec.Ticketsystem;
using cyteVo;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Models.MVCModels.Browser.ProxyClasses
{
    public class Status : ProxyBaseClass<cylatroStatus>
    {
        public Status(cylatroStatus proxyObject) : base(proxyObject)
        {
        }

        public override string getSqlForSearch(List<IBrowsableObject> filterObjects)
        {
            // Wildcards can only come from the bound @query value, since none are added here.
            return "SELECT kStatus, cName FROM Ticketsystem.tStatus WHERE tStatus.cName LIKE @query";
        }

        [ListViewColumn("Name", DisplayIndex = 2)]
        public string Name => _proxyObject.cName;
    }
}
