/*
 * Publishes payloads keyed by type T: Notify sends one, Observe returns a stream, and IsObserved
 * asks about listeners.
 */
using System;

namespace melveFen.Classes.DispatcherBus
{
    public interface IDispatcherBusPublisher
    {
        bool IsObserved<T>();
        void Notify<T>(T payload);
        IObservable<T> Observe<T>();
    }
}
