using System;

namespace CYLATRO.Wawi.CoreConnector.Contracts.Steuerverwaltung
{
    /// <summary>
    /// The session that lets only one client at a time check the EU delivery thresholds at login; disposing it releases
    /// the session.
    /// </summary>
    public interface IEuLieferschwelleCheckSessionManager : IDisposable
    {
        /// <summary>Takes the session; false when another client holds it.</summary>
        bool StartSession();
    }
}
