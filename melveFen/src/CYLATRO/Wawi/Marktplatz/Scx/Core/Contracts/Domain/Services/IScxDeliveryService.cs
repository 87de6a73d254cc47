using System.Collections.Generic;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;
using melveFen.Classes.Sync.Scx;

namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services
{
    /// <summary>The delivery notes of the SCX orders' shipped lines, as the SCX event services hand them on with the run's log.</summary>
    public interface IScxDeliveryService
    {
        void CreateLieferschein(ScxOrderDataEntity auftrag, IList<ScxDeliveryOrderItem> deliveryOrderItems, string channel, IScxLogger logger);
    }
}
