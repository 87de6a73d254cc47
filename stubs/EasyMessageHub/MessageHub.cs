// Stand-in for Easy.MessageHub's MessageHub: delivers each message at once, on the publisher's thread.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Easy.MessageHub
{
    public sealed class MessageHub : IMessageHub
    {
        private readonly object _lock = new object();
        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        public void Publish<T>(T message)
        {
            Subscription[] subscriptions;
            lock (_lock)
            {
                subscriptions = _subscriptions.ToArray();
            }

            Type messageType = message?.GetType() ?? typeof(T);
            foreach (var subscription in subscriptions.Where(s => s.MessageType.IsAssignableFrom(messageType)))
            {
                // A handler that throws stops delivery to the remaining subscribers and reaches
                // the publisher; Easy.MessageHub catches it and passes it to the global error
                // handler instead.
                subscription.Handle(message);
            }
        }

        public Guid Subscribe<T>(Action<T> action)
        {
            var subscription = new Subscription(typeof(T), message => action((T)message));
            lock (_lock)
            {
                _subscriptions.Add(subscription);
            }

            return subscription.Token;
        }

        public void Unsubscribe(Guid token)
        {
            lock (_lock)
            {
                _subscriptions.RemoveAll(s => s.Token == token);
            }
        }

        private sealed class Subscription
        {
            public Subscription(Type messageType, Action<object> handle)
            {
                MessageType = messageType;
                Handle = handle;
            }

            public Guid Token { get; } = Guid.NewGuid();

            public Type MessageType { get; }

            public Action<object> Handle { get; }
        }
    }
}
