/*
 * Bundles a WPF application with its AppDomain and Dispatcher and exposes the three exception
 * notifications as pass-through events. Each event accessor forwards handlers straight to the
 * dispatcher or AppDomain and keeps no list of its own, so unsubscribing needs the same delegate
 * instance.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Threading;

namespace melveFen.WawiKern
{
    public sealed class WawiKernApplicationDomain
    {
        private readonly System.Windows.Application application;

        private readonly AppDomain appDomain;

        public WawiKernApplicationDomain(System.Windows.Application applicationDomain, AppDomain appDomain, Dispatcher dispatcher)
        {
            Dispatcher = dispatcher;
            application = applicationDomain;
            this.appDomain = appDomain;
            // With OnExplicitShutdown, closing windows never ends the application; it runs until
            // Shutdown is called. A null application throws here.
            applicationDomain.ShutdownMode = ShutdownMode.OnExplicitShutdown;
        }

        private Dispatcher dispatcher;

        public Dispatcher Dispatcher
        {
            get
            {
                return dispatcher;
            }

            private set
            {
                dispatcher = value;
            }
        }

        public event DispatcherUnhandledExceptionEventHandler DispatcherUnhandledException
        {
            add
            {
                // When the dispatcher is null, add and remove both do nothing, so handlers are
                // dropped without any error.
                if (Dispatcher != null)
                {
                    Dispatcher.UnhandledException += value;
                }
            }

            remove
            {
                if (Dispatcher != null)
                {
                    Dispatcher.UnhandledException -= value;
                }
            }
        }

        public event UnhandledExceptionEventHandler UnhandledException
        {
            add
            {
                // As with the dispatcher, a null AppDomain makes subscriptions no-ops.
                if (appDomain != null)
                {
                    appDomain.UnhandledException += value;
                }
            }

            remove
            {
                if (appDomain != null)
                {
                    appDomain.UnhandledException -= value;
                }
            }
        }

        /// <summary>
        /// First-chance notifications fire for every thrown exception before any catch block runs,
        /// including exceptions that are later handled.
        /// </summary>
        public event EventHandler<FirstChanceExceptionEventArgs> FirstChanceException
        {
            add
            {
                if (appDomain != null)
                {
                    appDomain.FirstChanceException += value;
                }
            }

            remove
            {
                if (appDomain != null)
                {
                    appDomain.FirstChanceException -= value;
                }
            }
        }
    }
}
