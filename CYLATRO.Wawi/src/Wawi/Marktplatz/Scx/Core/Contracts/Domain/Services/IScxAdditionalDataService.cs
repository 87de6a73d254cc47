using System.Collections.Generic;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Models;

namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services
{
    /// <summary>
    /// Keeps the further values that channels send with SCX orders and their lines (in no file, written from the order
    /// creation, which resolves it from the container).
    /// </summary>
    public interface IScxAdditionalDataService
    {
        void SyncOrderAdditionalDataToDatabase(List<ScxOrderAdditionalDataModel> orders, List<ScxOrderItemAdditionalDataModel> orderItems);
    }
}
