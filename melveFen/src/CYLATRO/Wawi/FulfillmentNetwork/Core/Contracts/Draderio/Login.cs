// Stand-in: the login to the fulfilment network, which no file performs or keeps; nobody is logged in.
using System;
using System.Reactive.Linq;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio
{
    /// <summary>
    /// The login to the fulfilment network: the current one (null: logged out) and its changes.
    /// </summary>
    public static class Login
    {
        /// <summary>The user logged in to the network; null while nobody is.</summary>
        // Stand-in: no file logs in to the network or keeps its login (the network's sign-in service is not rebuilt), so nobody is logged in.
        public static ILoginInfo Current => null;

        /// <summary>Each change of the login.</summary>
        // Stand-in: see Current; the login never changes.
        public static IObservable<ILoginInfo> Changes => Observable.Never<ILoginInfo>();
    }
}
