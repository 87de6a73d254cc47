/*
 * Processes Amazon events for one user. Execute resolves an IAmazonEventService from the
 * dependency resolver, calls GetEvents with the user given to the constructor, traces start and
 * end, and returns the service's flag. WorkOnResult does no further work and reports success.
 */
namespace melveFen.Classes.plattformen.calls.amazon.Event
{
    using System.Diagnostics;
    using melveFen.Classes.plattformen.calls.DebugSession;
    using CYLATRO.Infrastructure.Ioc;
    using CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices;
    using prireTec.classes.solsaTec;

    public class CallAmazonGetEvents : AmazonCall
    {
        private readonly miroDex _user;

        public CallAmazonGetEvents (miroDex user, ICallDebugSession debugSession, IPlattformAbgleichOptionen plattformAbgleichOptionen) : base(debugSession, plattformAbgleichOptionen)
        {
            _user = user;
            Callname = "Verarbeite Events";
        }

        public override bool Execute ()
        {
            // The using block disposes the resolved service once GetEvents has returned and its
            // result has been traced.
            using (var eventService =
                   (IAmazonEventService)this.GetDependencyResolver().GetInstance (typeof (IAmazonEventService)))
            {
                Trace.WriteLine ("AmazonDebug: Start CallAmazonGetEvents.Execute");
                var exec = eventService.GetEvents (_user);
                Trace.WriteLine ($"AmazonDebug: Finished CallAmazonGetEvents.Execute ({exec})");
                return exec;
            }
        }

        public override bool WorkOnResult ()
        {
            Trace.WriteLine ("AmazonDebug: Start/Finished CallAmazonGetEvents.WorkOnResult");
            // Returns true whether or not Execute succeeded.
            return true;
        }
    }
}
