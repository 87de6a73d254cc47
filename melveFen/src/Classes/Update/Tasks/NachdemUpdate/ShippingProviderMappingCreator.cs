/*
 * Assigns the default Amazon shipping provider to all shipping methods, as a task tied to version
 * 1.5.52.0. Sort reads the never-assigned _sort field, so it is 0.
 */
using CYLATRO.Database;
using CYLATRO.Wawi.Amazon.ShippingLabel.Repository;
using melveFen.Classes.Update.Interface;
using System;
using System.Runtime.CompilerServices;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class ShippingProviderMappingCreator : IPostVersionedUpdateTask
    {
        private readonly int _sort;

        public int Sort => _sort;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // The connection comes from the current connection manager and is disposed when the
            // using block ends, after the repository call has finished.
            using (var db = DbConnectionManager.Current.GetDatabaseConnection())
            {
                AmazonShippingProviderRepository.SaveDefaultProviderToAllShippingMethods(db);
            }
        }

        public Version StartVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return new Version(1, 5, 52, 0); }
        }
    }
}
