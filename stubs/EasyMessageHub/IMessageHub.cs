// Stand-in for Easy.MessageHub's IMessageHub: the members that the program calls.
using System;

namespace Easy.MessageHub
{
    public interface IMessageHub
    {
        /// <summary>Hands the message to every subscriber of its type (or of a type it derives from).</summary>
        void Publish<T>(T message);

        /// <summary>Subscribes the action to the messages of type T; the token ends the subscription.</summary>
        Guid Subscribe<T>(Action<T> action);

        void Unsubscribe(Guid token);
    }
}
