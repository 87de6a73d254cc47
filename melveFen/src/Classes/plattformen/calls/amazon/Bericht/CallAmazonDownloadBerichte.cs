using System;
using System.Diagnostics;
using System.Linq;
using melveFen.Classes.plattformen.calls.DebugSession;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Classes.plattformen.calls.amazon.Bericht
{
    public class CallAmazonDownloadBerichte : AmazonCall
    {
        /// <summary>
        /// The user this step acts for; its kUser also keys the logbook entries.
        /// </summary>
        private readonly miroDex _user;

        public CallAmazonDownloadBerichte(miroDex user, ICallDebugSession debugSession, IPlattformAbgleichOptionen plattformAbgleichOptionen) : base(debugSession, plattformAbgleichOptionen)
        {
            _user = user;
            Callname = "Berichte herunterladen";
        }

        /// <summary>
        /// Downloads reports for one user through the resolved report service. It times the
        /// download and the logbook writing separately in trace output. Each failure the service
        /// returns in its exception list is logged under category Berichtsanfrage. Execute returns
        /// true whether or not errors occurred.
        /// </summary>
        public override bool Execute()
        {
            using IAmazonBerichtService berichtService = this.GetDependencyResolver().GetInstance<IAmazonBerichtService>();

            Trace.WriteLine("AmazonDebug: Start Executed DownloadBerichte");
            // The first timing covers only the service call.
            var stopWatch = Stopwatch.StartNew();
            berichtService.DownloadBerichte(_user, out var exceptions);
            stopWatch.Stop();
            Trace.WriteLine($"AmazonDebug: Executed DownloadBerichte [{stopWatch.ElapsedMilliseconds}ms]");

            // Restart zeroes the watch, so the second timing covers only formatting and logging
            // the errors. Select is lazy, so the messages are built during the foreach and that
            // work is counted here.
            stopWatch.Restart();
            // One log entry per exception: its message and all inner exception messages, one per
            // line.
            var combinedMessages = exceptions.Select(exception =>
                string.Join(
                    Environment.NewLine,
                    exception.FlattenInnerExceptions().Select(item => item.Message)
                )
            );

            foreach (var message in combinedMessages)
            {
                dbPf_logbuch.doLog(_user.kUser, "Berichtsanfrage", "Fehler", message);
            }

            Trace.WriteLine($"AmazonDebug: Executed DownloadBerichte Logbuchschreiben [{stopWatch.ElapsedMilliseconds}ms]");
            stopWatch.Stop();

            // Download errors are logged, not reported through the return value.
            return true;
        }

        public override bool WorkOnResult()
        {
            Trace.WriteLine("AmazonDebug: Start/Finished DownloadBerichte.WorkOnResult");
            return true;
        }
    }
}
