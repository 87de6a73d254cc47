using System;
using System.Collections;
using melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger;

namespace melveFen.Classes.plattformen
{
    /// <summary>
    /// The progress and log of the call that runs now: its step (1 send, 2 work on the answer, 3
    /// failed), how much of its data is worked on, its name, and its log lines by number.
    /// </summary>
    public class CallProgress : ICallProgress
    {
        private readonly Hashtable _hLog = new Hashtable();
        private int _nLogLevel;
        private int _nCallStep;
        private int _nDatenGesamt;
        private int _nDatenStep;
        private string _cCallname;

        public CallProgress()
        {
            LogManager = new NullLogManager();
            initCallProgress();
        }

        public ILogManager LogManager { get; set; }

        /// <summary>
        /// Starts at step 1 with no data, no name and an empty log.
        /// </summary>
        public void initCallProgress()
        {
            _hLog.Clear();
            _nCallStep = 1;
            _nDatenGesamt = 0;
            _nDatenStep = 0;
            _cCallname = string.Empty;
        }

        public void emptyLogs()
        {
            _hLog.Clear();
        }

        /// <summary>
        /// Lines logged below <paramref name="nLogLevel"/> are left out from now on.
        /// </summary>
        [Obsolete]
        public void setLogLevel(int nLogLevel)
        {
            _nLogLevel = nLogLevel;
        }

        /// <summary>
        /// The log lines since the last <see cref="emptyLogs"/>, keyed by their number (from 0).
        /// </summary>
        public Hashtable getLog()
        {
            return _hLog;
        }

        public bool istFertigMitDatenVerarbeiten()
        {
            return _nDatenStep >= _nDatenGesamt;
        }

        public void doLog(string cMessage, int nLogLevel)
        {
            if (nLogLevel < _nLogLevel)
            {
                return;
            }

            _hLog[_hLog.Count] = cMessage;
        }

        public int getCallStep()
        {
            return _nCallStep;
        }

        public void setCallStep(int nStep)
        {
            _nCallStep = nStep;
        }

        public void setDatenGesamt(int nDaten)
        {
            _nDatenGesamt = nDaten;
        }

        public int getDatenGesamt()
        {
            return _nDatenGesamt;
        }

        public void setDatenStep(int nDaten)
        {
            _nDatenStep = nDaten;
        }

        public int getDatenStep()
        {
            return _nDatenStep;
        }

        /// <summary>
        /// "worked on / in all", e.g. "3 / 10".
        /// </summary>
        public string getNumericProgress()
        {
            return _nDatenStep + " / " + _nDatenGesamt;
        }

        /// <summary>
        /// Share of the data worked on, 0 to 100; a call without data is complete.
        /// </summary>
        public int getDatenProgressPercent()
        {
            if (_nDatenGesamt <= 0)
            {
                return 100;
            }

            return Math.Min(100, _nDatenStep * 100 / _nDatenGesamt);
        }

        public void setName(string cCallname)
        {
            _cCallname = cCallname;
        }

        public string getCallname()
        {
            return _cCallname;
        }
    }
}
