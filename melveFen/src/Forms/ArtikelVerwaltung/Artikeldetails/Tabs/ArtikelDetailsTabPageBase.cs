/*
 * Provides the common lifecycle for the article detail tabs: a tab is set up lazily, either when
 * it is activated or when InitializeAsync is requested, and each path runs the synchronous
 * OnInitialize hook at most once before its own work. InitializeAsync adds the OnInitializeAsync
 * hook, also at most once, while ActivateTab adds OnActivateTab on every call. Derived tabs raise
 * RequestTabNavigation to ask the owner to switch tabs, and Dispose releases the assigned TabPage
 * before running the OnDispose hook.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using melveFen.ControllerClasses.ArtikelDetails.Shared;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs
{
    /// <inheritdoc />
    internal abstract class ArtikelDetailsTabPageBase : IArtikelDetailTabPage, IDisposable
    {
        protected ArtikelDetailsTabPageBase(ArtikeldetailsTabPage detailsTabPage, TabPage assignedTabPage)
        {
            DetailsTabPage = detailsTabPage;
            AssignedTabPage = assignedTabPage;
        }

        /// <summary>
        /// True as soon as either entry point has started, not when initialization has finished.
        /// </summary>
        public bool IsInitialized => _hasInitializeBeenCalled || _hasInitializeAsyncBeenCalled;

        public TabPage AssignedTabPage { get; }
        public ArtikeldetailsTabPage DetailsTabPage { get; }

        /// <inheritdoc />
        public event EventHandler<ArtikelDetailsTabNavigationEventArgs>? RequestTabNavigation;

        public async Task InitializeAsync()
        {
            // The flag is set before any work, so a second caller returns immediately and does not
            // wait for a first call that is still running.
            lock (_initializationAsyncLock)
            {
                if (_hasInitializeAsyncBeenCalled)
                {
                    return;
                }

                _hasInitializeAsyncBeenCalled = true;
            }

            Initialize();
            await OnInitializeAsync().ConfigureAwait(false);
        }

        public void ActivateTab()
        {
            Initialize();
            OnActivateTab();
        }

        private void Initialize()
        {
            // The unlocked first check skips the lock on later calls, and the recheck inside the
            // lock lets only one thread go on to OnInitialize.
            if (_hasInitializeBeenCalled)
            {
                return;
            }

            lock (_initializationLock)
            {
                if (_hasInitializeBeenCalled)
                {
                    return;
                }

                _hasInitializeBeenCalled = true;
            }

            OnInitialize();
        }

        protected virtual void OnDispose() { }
        protected virtual void OnInitialize() { }

        protected virtual async Task OnInitializeAsync()
        {
            await Task.FromResult(0);
        }

        protected virtual void OnActivateTab() { }

        protected void RaiseRequestTabNavigation(ArtikeldetailsTabPage tabPage)
        {
            RequestTabNavigation?.Invoke(this, new ArtikelDetailsTabNavigationEventArgs(tabPage));
        }

        public void Dispose()
        {
            AssignedTabPage?.Dispose();
            OnDispose();
        }

        #region Private Fields
        private bool _hasInitializeAsyncBeenCalled;
        private bool _hasInitializeBeenCalled;

        private readonly object _initializationAsyncLock = new object();
        private readonly object _initializationLock = new object();
        #endregion
    }
}
