/*
 * Starts a timer that collects version channel and settings data from the database and hands it to
 * a usage service. The first run happens at once and then every 24 hours. Each run reads both
 * lists in one database call, builds a UsageDataVersion from them, and writes any fault to Trace.
 * Exceptions thrown before the async chain starts are swallowed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using melveFen.WawiKern;
using CYLATRO.Wawi.UsageData.Core.Contracts;
using CYLATRO.Wawi.UsageData.Core.Contracts.Domain;
using CYLATRO.Wawi.UsageData.Core.Repository.Contracts;
using IDatabaseContext = CYLATRO.Wawi.UsageData.Core.Repository.Contracts.IDatabaseContext;

namespace melveFen.Classes.Startup.Hooks
{
    internal class Versionsnutzungsstatistik : IStartupHook
    {
        private Timer _timer;

        public bool StartWithWorker => true;

        public Action Run()
        {
            // The timer is kept in a field so that it stays referenced and keeps firing.
            _timer = new Timer(Longrunner, null, TimeSpan.Zero, TimeSpan.FromHours(24));
            return () => { };
        }

        public int SortOrder => 100;

        private void Longrunner(object state)
        {
            try
            {
                var dbservice = WawiCoreConnector.InstanceResolver
                    .GetInstance<IDatabaseContext>();

                IUsageService service = WawiCoreConnector.InstanceResolver
                                        .GetInstance<IUsageService>();

                // Both lists are filled inside the async lambda and are read only after that task
                // has completed.
                IList<CYLATRO.Database.Entities.Dbo.WartungChannelsEntity> channels = null;
                IList<prireTec.classes.solsaTec.cylatroOptions> settings = null;
                dbservice
                     .ExectueAsync(async (context, session) =>
                     {
                         channels = await context.VersionDataRepository.GetChannelsAsync(session);
                         settings = await context.VersionDataRepository.GetSettings(session);
                     })
                     .ContinueWith(a =>
                     {
                         // A failed or cancelled read is rethrown here so the logging
                         // continuation below receives it.
                         a.GetAwaiter().GetResult();
                         var data = new UsageDataVersion(channels, settings);

                         // If the read or AddUsage throws, this task faults; the next continuation
                         // logs t.Exception, which is null on success.
                         service.AddUsage(data);
                     })
                     .ContinueWith(t => System.Diagnostics.Trace.WriteLine(t.Exception));
            }
            catch
            {
                /* ignored */
            }
        }
    }
}
