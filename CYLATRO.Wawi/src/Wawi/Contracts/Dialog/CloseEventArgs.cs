using System;

namespace CYLATRO.Wawi.Contracts.Dialog
{
    /// <summary>
    /// A request to close a content.
    /// </summary>
    public class CloseEventArgs : EventArgs
    {
    }
}
