using System;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.Zahlungsabgleich.Caching
{
    /// <summary>
    /// Implements a caching store with automatic item expiration.
    /// </summary>
    /// <typeparam name="TKey">Type of the key.</typeparam>
    /// <typeparam name="TValue">Type of the value.</typeparam>
    public class Cache<TKey, TValue> : CacheBase<TKey, TValue>
    {
        /// <summary>
        /// The window sets how long an item lives before cleanup removes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Cache(TimeSpan expirationWindow)
        {
            this.ExpirationWindow = expirationWindow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Cleanup()
        {
            // The base removes items first, so subscribers see the cache after cleanup.
            base.Cleanup();
            this.OnCleanupFinished();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnCleanupFinished()
        {
            // Raised on every cleanup, whether or not anything was removed.
            CleanupFinished?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<EventArgs> CleanupFinished;
    }
}
