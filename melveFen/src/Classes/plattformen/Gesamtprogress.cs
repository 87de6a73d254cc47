using System.Collections.Generic;
using melveFen.Classes.plattformen.calls;
using melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen
{
    /// <summary>
    /// The overall progress of a marketplace sync: the queue of its calls, how many calls the run
    /// has in all and how many of them are taken, and the progress of the call that runs now.
    /// </summary>
    public class Gesamtprogress : IGesamtprogress
    {
        private readonly Queue<Call> _calls = new Queue<Call>();
        private int _nCallsGesamt;
        private int _nCallsErledigt;

        public Gesamtprogress()
        {
            oCallProgress = new CallProgress();
            LogManager = new NullLogManager();
            init();
        }

        public ICallProgress oCallProgress { get; set; }

        public miroDex oUser { get; set; }

        public ILogManager LogManager { get; set; }

        /// <summary>
        /// Empties the queue and starts counting and the call's progress anew.
        /// </summary>
        public void init()
        {
            _calls.Clear();
            _nCallsGesamt = 0;
            _nCallsErledigt = 0;
            oCallProgress.initCallProgress();
        }

        /// <summary>
        /// The running call has worked on <paramref name="progress"/> of its data.
        /// </summary>
        public void UpdateProgress(int progress)
        {
            oCallProgress.setDatenStep(progress);
        }

        public void setUser(miroDex oUser)
        {
            this.oUser = oUser;
        }

        /// <summary>
        /// One more call belongs to the run.
        /// </summary>
        public void setNewCallToDo()
        {
            _nCallsGesamt++;
        }

        public int getCallsGesamt()
        {
            return _nCallsGesamt;
        }

        public void setCallsGesamt(int nAnz)
        {
            _nCallsGesamt = nAnz;
        }

        /// <summary>
        /// One more call of the run is taken.
        /// </summary>
        public void setNextCall()
        {
            _nCallsErledigt++;
        }

        /// <summary>
        /// Queues <paramref name="oCall"/> behind the calls already waiting and counts it to the run.
        /// </summary>
        public void enqueue(Call oCall)
        {
            _calls.Enqueue(oCall);
            setNewCallToDo();
        }

        /// <summary>
        /// Share of the run's calls taken so far, 0 to 100; a run without calls is complete.
        /// </summary>
        public int getCallProgressPercent()
        {
            if (_nCallsGesamt <= 0)
            {
                return 100;
            }

            return System.Math.Min(100, _nCallsErledigt * 100 / _nCallsGesamt);
        }

        /// <summary>
        /// Calls still waiting in the queue.
        /// </summary>
        public int getCallToDo()
        {
            return _calls.Count;
        }

        /// <summary>
        /// Takes the call that has waited longest; the queue must not be empty (<see cref="getCallToDo"/>).
        /// </summary>
        public Call getNextCall()
        {
            setNextCall();
            return _calls.Dequeue();
        }
    }
}
