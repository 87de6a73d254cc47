using System;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices
{
    /// <summary>
    /// The Amazon events of an account, as the sync's call CallAmazonGetEvents fetches them; whether that succeeded is the
    /// call's result. No file implements it: no file queues the call.
    /// </summary>
    public interface IAmazonEventService : IDisposable
    {
        bool GetEvents(miroDex user);
    }
}
