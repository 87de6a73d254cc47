using System;

namespace CYLATRO.Wawi.Contracts.Dialog
{
    /// <summary>
    /// Content that its host asks before closing it, then closes.
    /// </summary>
    public interface ICloseAware : CYLATRO.Infrastructure.Shared.ICloseAware
    {
        /// <summary>
        /// Calls <paramref name="continuation" /> with true when the content may close, false when it refuses.
        /// </summary>
        void ConfirmClosing(Action<bool> continuation);
    }
}
