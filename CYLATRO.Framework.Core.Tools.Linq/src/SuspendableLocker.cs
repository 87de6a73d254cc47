namespace CYLATRO.Framework.Core.Tools.Linq
{
    using System;

    /// <summary>
    /// Implements an IDisposable-able locker for <see cref="INotificationsSuspendable"/>.
    /// </summary>
    /// <remarks>
    /// Used in <see cref="IListExtensions"/> to encapsulate multiple calls with one suspending instance.
    /// </remarks>
    internal class SuspendableLocker : IDisposable
    {
        private readonly INotificationsSuspendable _element;

        /// <summary>
        /// Initializes a new instance of the <see cref="SuspendableLocker"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        public SuspendableLocker(object element)
        {
            // Elements that do not implement the interface leave _element null, which makes both
            // suspend and resume no-ops.
            this._element = element as INotificationsSuspendable;
            this._element?.SuspendNotifications();
        }

        /// <summary>
        /// Resumes the notifications of the element.
        /// </summary>
        public void Dispose()
        {
            // Every construction suspends once and every dispose resumes once, so calls must stay
            // paired; disposing twice resumes twice.
            this._element?.ResumeNotifications();
        }
    }
}
