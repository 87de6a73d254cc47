/*
 * Runs one Amazon call step that resolves the report service and uploads report requests for one
 * user. The service hands back failures as a list of exceptions. Each exception chain becomes a
 * single logbook entry under category Berichtsanfrage. Execute returns true whether or not errors
 * were logged, and WorkOnResult adds nothing but a trace line.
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
    public class CallAmazonSendeBerichtsanfragen : AmazonCall
    {
        private readonly miroDex _user;

        public CallAmazonSendeBerichtsanfragen(miroDex user, ICallDebugSession debugSession, IPlattformAbgleichOptionen plattformAbgleichOptionen) : base(debugSession, plattformAbgleichOptionen)
        {
            _user = user;
            Callname = "Berichtsanfragen senden";
        }

        public override bool Execute()
        {
            using IAmazonBerichtService berichtService = this.GetDependencyResolver().GetInstance<IAmazonBerichtService>();

            Trace.WriteLine("AmazonDebug: Start SendeBerichtsanfragen.Execute");
            berichtService.UploadBerichtsanfragen(_user, out var exceptions);
            Trace.WriteLine("AmazonDebug: Finished SendeBerichtsanfragen.Execute");

            // Flattens each exception with its inner exceptions into one text, one message per
            // line. The Select is lazy and runs in the foreach.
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

            // Upload errors reach only the logbook, not the return value.
            return true;
        }

        public override bool WorkOnResult()
        {
            Trace.WriteLine("AmazonDebug: Start/Finished SendeBerichtsanfragen.WorkOnResult");
            return true;
        }
    }
}
