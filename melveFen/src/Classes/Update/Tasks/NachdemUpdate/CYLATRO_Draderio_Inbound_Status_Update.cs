/*
 * Starts the Draderio inbound status update through UpdateService with progress forwarding, and
 * does nothing in debug or designer hosts.
 */
using CYLATRO.Wawi.FulfillmentNetwork.Contracts.Draderio.Updates;
using melveFen.Classes.Update.Interface;
using System;
using System.Linq;
using System.Reflection;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class CYLATRO_Draderio_Inbound_Status_Update : IPostVersionedUpdateTask
    {
        private static readonly bool isInDebugMode = AppDomain.CurrentDomain.GetAssemblies().Any(assembly => assembly.FullName.ToLowerInvariant().StartsWith("wix_netstandard"));
        /// <summary>
        /// The entry assembly is null-checked first, since GetEntryAssembly can return null when
        /// the process is started from unmanaged code.
        /// </summary>
        private static readonly bool isThisDesignerApp = Assembly.GetEntryAssembly() != null && Assembly.GetEntryAssembly().FullName.StartsWith("StandardDesigner");

        public int Sort => int.MaxValue;

        public Version StartVersion => new(1, 5, 10, 0);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            if (isInDebugMode || isThisDesignerApp)
            {
                return;
            }

            // Progress<double> may post each report to the synchronization context captured here,
            // so SetProgress can run after the report call returns.
            UpdateService.ExecuteInboundStatusUpdate(new Progress<double>(val => updateProgress.SetProgress(val, null, 100)));
        }
    }
}
