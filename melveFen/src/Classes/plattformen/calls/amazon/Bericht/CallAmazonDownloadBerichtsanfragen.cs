/*
 * Runs one Amazon call step that resolves the report service and has it download report requests
 * for one user. Failures come back in an exception list rather than as thrown exceptions. Each
 * exception chain is written to the logbook as one entry under category Berichtsanfrage. Execute
 * returns true whether or not errors were logged, and WorkOnResult only writes a trace.
 */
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
    public class CallAmazonDownloadBerichtsanfragen : AmazonCall
    {
        private readonly miroDex _user;

        public CallAmazonDownloadBerichtsanfragen(miroDex user, ICallDebugSession debugSession, IPlattformAbgleichOptionen plattformAbgleichOptionen) : base(debugSession, plattformAbgleichOptionen)
        {
            _user = user;
            Callname = "Berichtsanfragen herunterladen";
        }

        public override bool Execute()
        {
            using IAmazonBerichtService berichtService = this.GetDependencyResolver().GetInstance<IAmazonBerichtService>();

            Trace.WriteLine("AmazonDebug: Start DeleteBerichtsanfragen.Execute");
            berichtService.DownloadBerichtsanfragen(_user, out var exceptions);
            Trace.WriteLine("AmazonDebug: Finished DeleteBerichtsanfragen.Execute");

            // Joins each exception's message with those of its inner exceptions, separated by
            // newlines. The Select is evaluated lazily in the loop below.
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

            // The result stays true even when the service reported errors.
            return true;
        }

        public override bool WorkOnResult()
        {
            Trace.WriteLine("AmazonDebug: Start/Finished DeleteBerichtsanfragen.WorkOnResult");
            return true;
        }
    }
}
