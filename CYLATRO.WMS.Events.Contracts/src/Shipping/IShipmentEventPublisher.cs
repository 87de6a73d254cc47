/*
 * Contract for raising a label-started event for an order's shipments, with a disposable handle
 * returned by SuppressEvents.
 */
using System;
using System.Collections.Generic;

namespace CYLATRO.WMS.Events.Contracts.Shipping
{
    public interface IShipmentEventPublisher
    {
        IDisposable SuppressEvents();
        void RaiseLabelStarted(int orderId, IReadOnlyList<int> shipmentIds);
    }
}
