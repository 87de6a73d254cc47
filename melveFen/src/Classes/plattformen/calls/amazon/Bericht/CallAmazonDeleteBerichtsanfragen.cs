/*
 * Runs one Amazon call step that resolves the report service and asks it to delete report requests
 * for one user. The service returns failures in an exception list instead of throwing them. Each
 * exception chain is logged to the logbook under category Berichtsanfrage. Execute returns true
 * whether or not errors were logged, and WorkOnResult only writes a trace.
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
    public class CallAmazonDeleteBerichtsanfragen : AmazonCall
    {
        private readonly miroDex _user;

        public CallAmazonDeleteBerichtsanfragen(miroDex user, ICallDebugSession debugSession, IPlattformAbgleichOptionen plattformAbgleichOptionen) : base(debugSession, plattformAbgleichOptionen)
        {
            _user = user;
            Callname = "Berichtsanfragen löschen";
        }

        /// <summary>
        /// The using declaration disposes the resolved service when this method exits.
        /// </summary>
        public override bool Execute()
        {
            using IAmazonBerichtService berichtService = this.GetDependencyResolver().GetInstance<IAmazonBerichtService>();

            Trace.WriteLine("AmazonDebug: Start DeleteBerichtsanfragen.Execute");
            berichtService.DeleteBerichtsanfragen(_user, out var exceptions);
            Trace.WriteLine("AmazonDebug: Finished DeleteBerichtsanfragen.Execute");

            // Produces one entry per exception: its own message and the messages of its inner
            // exceptions, joined by newlines. Select is lazy, so the text is built inside the
            // foreach.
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

            // Errors from the service are logged only; they do not turn the result into false.
            return true;
        }

        public override bool WorkOnResult()
        {
            Trace.WriteLine("AmazonDebug: Start/Finished DeleteBerichtsanfragen.WorkOnResult");
            return true;
        }
    }
}
