/*
 * Reassigns goods-receipt and serial-number data from a set of return positions to a target
 * position within one warehouse.
 */
namespace melveFen.Classes.Retouren.Business;

using System.Collections.Generic;

using CYLATRO.Wawi.Lager.Core.Contracts.Delivery;

public interface IRetoureWarenlagerEingangUpdater
{
    void ChangeWarenlagereingangRetoureposition(int kWarenLager, RetoureCommandProcessorRetourePosition targetPosition,
        IEnumerable<RetoureCommandProcessorRetourePosition> positionsToChange);

    /// <summary>
    /// Same inputs as the goods-receipt method, but handles the serial numbers of the positions.
    /// </summary>
    void ChangeSerNoRetoureposition(int kWarenLager, RetoureCommandProcessorRetourePosition targetPosition, IEnumerable<RetoureCommandProcessorRetourePosition> positionsToChange);
}
