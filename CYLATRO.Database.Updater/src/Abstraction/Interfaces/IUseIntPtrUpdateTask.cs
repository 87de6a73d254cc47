using System;

namespace CYLATRO.Database.Update.Abstraction.Interfaces
{
    /// <summary>
    /// A task whose dialogs take the update window as their owner.
    /// </summary>
    public interface IUseIntPtrUpdateTask
    {
        void SetIntPtr(IntPtr ownerHandle);
    }
}
