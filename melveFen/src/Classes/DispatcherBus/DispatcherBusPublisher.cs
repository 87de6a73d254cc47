/*
 * Provides a process-wide event bus with one Rx Subject per supported payload type, all created in
 * the constructor. Notify pushes a payload into the matching subject. Observe hands out that
 * subject's stream, moved onto task-pool threads. IsObserved reports whether the subject has
 * subscribers. Only the nine types registered in the constructor are accepted; any other type
 * makes GetSubject throw NotSupportedException. The dictionary is filled once and only read
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace melveFen.Classes.DispatcherBus
{
    public class DispatcherBusPublisher : IDispatcherBusPublisher
    {
        #region singleton

        /// <summary>
        /// Created eagerly on type initialization. The internal constructor still allows further
        /// instances, each with its own subjects, so events never cross between instances.
        /// </summary>
        private static readonly DispatcherBusPublisher _instance = new DispatcherBusPublisher();

        public static DispatcherBusPublisher Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _instance; }
        }

        #endregion

        /// <summary>
        /// Values are Subject&lt;T&gt; instances stored as object because their generic types
        /// differ; GetSubject casts them back.
        /// </summary>
        private readonly Dictionary<Type, object> _availableSubjects;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DispatcherBusPublisher()
        {
            _availableSubjects = new Dictionary<Type, object>();
            _availableSubjects.Add(typeof(DispatcherPayload), new Subject<DispatcherPayload>());
            _availableSubjects.Add(typeof(AuftragPayload), new Subject<AuftragPayload>());
            _availableSubjects.Add(typeof(AngebotPayload), new Subject<AngebotPayload>());
            _availableSubjects.Add(typeof(RechnungPayload), new Subject<RechnungPayload>());
            _availableSubjects.Add(typeof(PaketPayload), new Subject<PaketPayload>());
            _availableSubjects.Add(typeof(RetourePayload), new Subject<RetourePayload>());
            _availableSubjects.Add(typeof(RechnungskorrekturPayload), new Subject<RechnungskorrekturPayload>());
            _availableSubjects.Add(typeof(KundePayload), new Subject<KundePayload>());
            _availableSubjects.Add(typeof(ArtikelPayload), new Subject<ArtikelPayload>());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsObserved<T>()
        {
            // Counts subscriptions to the subject itself, which include those made through the
            // stream returned by Observe.
            return GetSubject<T>().HasObservers;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Notify<T>(T payload)
        {
            // Null payloads are dropped silently; for a value-type T this check is always false.
            if (payload == null)
                return;
            // OnNext runs on the caller's thread; subscribers that came through Observe receive
            // the payload later on the task pool.
            GetSubject<T>().OnNext(payload);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.IObservable<T> Observe<T>()
        {
            // Handlers run on thread-pool threads rather than on the thread that called Notify;
            // ObserveOn keeps the order of payloads for each subscription.
            return GetSubject<T>().ObserveOn(TaskPoolScheduler.Default);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Subject<T> GetSubject<T>()
        {
            Type type = typeof(T);
            if (_availableSubjects.TryGetValue(type, out var subject))
            {
                // The key is typeof(T) and each entry was created as Subject<T> for the same type,
                // so this cast cannot fail.
                return (Subject<T>) subject;
            }
            // Lookup is by exact type, so a subclass of a registered payload type is not found and
            // throws here.
            throw new NotSupportedException("DispatcherPayloadType not supported for: " + type.Name);
        }
    }
}
