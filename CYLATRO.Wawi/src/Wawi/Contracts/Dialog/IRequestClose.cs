using System;

namespace CYLATRO.Wawi.Contracts.Dialog
{
    /// <summary>
    /// Content that asks its host to close it.
    /// </summary>
    public interface IRequestClose
    {
        event EventHandler<CloseEventArgs> RequestClose;
    }
}
