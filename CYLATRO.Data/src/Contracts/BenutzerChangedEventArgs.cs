using System;

namespace CYLATRO.Data.Contracts
{
    /// <summary>
    /// Raised when the logged-in user changes.
    /// </summary>
    public class BenutzerChangedEventArgs : EventArgs
    {
    }
}
