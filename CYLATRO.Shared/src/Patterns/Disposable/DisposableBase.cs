using System;

namespace CYLATRO.Shared.Patterns.Disposable
{
    /// <summary>
    /// Base of a disposable class: a subclass frees what it holds in <see cref="DisposeManaged" />, which runs once.
    /// </summary>
    public abstract class DisposableBase : IDisposable
    {
        protected bool IsDisposed { get; private set; }

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            DisposeManaged();
            IsDisposed = true;
            GC.SuppressFinalize(this);
        }

        protected virtual void DisposeManaged()
        {
        }
    }
}
