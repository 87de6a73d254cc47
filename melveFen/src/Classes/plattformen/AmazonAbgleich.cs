/*
 * Runs an Amazon sync as a step machine over a shared call queue held in a Gesamtprogress. The
 * constructor queues an Amazon init call, and each doStep reads the current step from the shared
 * call progress. Step 1 takes and executes the next call, step 2 works on that call's result and
 * then returns to step 1, and step 3 ends the run after a failure. doStep returns true when the
 * caller should stop stepping and false when it should be called again.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Classes.plattformen
{
    public class AmazonAbgleich
    {
        private miroDex _oUser = null;
        private List<dbPf_synccheckboxen> _lSyncCheckbox = null;
        /// <summary>
        /// Keeps the call taken in step 1 so that a later doStep in step 2 can work on its result.
        /// </summary>
        private melveFen.Classes.plattformen.calls.Call c = null;
        private Gesamtprogress _oGesamtprogress;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AmazonAbgleich(miroDex oUser, Gesamtprogress oGP, List<dbPf_synccheckboxen> lSyncCheckbox)
        {
            _lSyncCheckbox = lSyncCheckbox;
            _oUser = oUser;
            _oGesamtprogress = oGP;
            // Because the init call is queued here, the first step-1 pass always has a call to
            // run.
            _oGesamtprogress.enqueue(new melveFen.Classes.plattformen.calls.amazon.CallAmazonInit(oUser, _oGesamtprogress.oCallProgress, lSyncCheckbox));
        }

        /// <summary>
        /// Amazon merkmal und artikel abgleich steps
        /// 1. fuer abgleich
        /// 2. fuer warten auf end syncro
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool doStep()
        {
            switch (_oGesamtprogress.oCallProgress.getCallStep())
            {
                case 1:
                    // An empty queue ends the run with true and leaves the step unchanged.
                    if (_oGesamtprogress.getCallToDo() == 0)
                    {
                        Debug.WriteLine("ende amazon 1 erreicht weil keine calls in der warteschlange sind");
                        return true;
                    }

                    c = _oGesamtprogress.getNextCall();
                    // Only the init call receives the shared progress object, and it receives it
                    // before it executes.
                    if (c is melveFen.Classes.plattformen.calls.amazon.CallAmazonInit)
                    {
                        melveFen.Classes.plattformen.calls.amazon.CallAmazonInit c0 = (melveFen.Classes.plattformen.calls.amazon.CallAmazonInit)c;
                        c0.setGesamtprogress(_oGesamtprogress);
                    }

                    if (c.Execute())
                    {
                        Debug.WriteLine("ende amazon 1, call okay");
                        // The next doStep works on this call's result instead of taking another
                        // call.
                        _oGesamtprogress.oCallProgress.setCallStep(2);
                    }
                    else
                    {
                        Debug.WriteLine("ende amazon 1 erreicht weil ein aufruf schief ging");
                        _oGesamtprogress.oCallProgress.setCallStep(3);
                    }

                    return false;

                case 2:
                    Debug.WriteLine("xxxxxxxxxxxxxx amazon step 2");
                    // If the result work returns false, the step stays at 2 and the next doStep
                    // works on the same call again.
                    if (work(c))
                    {
                        Debug.WriteLine("ende amazon 2 erreicht weil klar, gehen ueber auf step 1");
                        _oGesamtprogress.oCallProgress.setCallStep(1);
                    }

                    return false;

                case 3:
                    Debug.WriteLine("ende amazon 3 " + _oUser.get("cShopName", true));
                    return true; // fehler, main aufraeumen

                default:
                    // Any other step value ends the run the same way as step 3.
                    return true; // similar to error case but unknown steps
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool work(melveFen.Classes.plattformen.calls.Call c)
        {
            Debug.WriteLine("working on call result    <-------------------------     " + c.ToString());
            return c.WorkOnResult();
        }
    }
}
