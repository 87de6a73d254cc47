/*
 * Holds the state shown by the picking screens. eNextStep names the screen to show next. Each
 * setStep overload sets eNextStep plus some of the state, and leaves every other field as the
 * previous call left it. The history, current PickDaten, open and finished lists, and the list in
 * a box are therefore combined from whichever overloads ran last. Picklisten and PicklistenFertig
 * wrap the stored lists in new PicklisteModel objects on every read.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;
using prireTec;

namespace drariLin.Model
{
    public class PickViewModel
    {
        private List<PickHistory> _lPickHistory;
        private PickDaten _oPickdaten;
        
        public List<PickHistory> Picklistepositionen
        {
            get
            {
                if (_lPickHistory == null) return null;

                return _lPickHistory;
            }
        }

        public PickDaten PickDaten
        {
            get { return _oPickdaten; }
        }

        public Step eNextStep { get; private set; }

        public enum PickButtons { None, Ausbuchen, Nicht_Ausbuchen, Anderes_MHD_Charge, Neu_Reservieren, Nicht_Reservieren };
        private PickButtons _ePickButton;
        private prireTec.classes.solsaTec.cylatroPicklisteList _lPicklisten;
        private prireTec.classes.solsaTec.cylatroPicklisteList _lPicklistenFertig;
        private prireTec.classes.solsaTec.cylatroPickliste _picklisteInBox;

        public ArrayList Picklisten
        {
            get
            {
                if (_lPicklisten == null) return null;
                // A new ArrayList of new PicklisteModel copies is built on each access. Edits to
                // the returned items are not written back to _lPicklisten.
                return new ArrayList(_lPicklisten.Select(pickliste => new PicklisteModel(pickliste)).ToList());
            }
        }

        public ArrayList PicklistenFertig
        {
            get
            {
                if (_lPicklistenFertig == null) return null;
                return new ArrayList(_lPicklistenFertig.Select(pickliste => new PicklisteModel(pickliste)).ToList());
            }
        }

        public List<PicklistenVorlageModel> PicklistenVorlagen { get; set; }

        /// <summary>
        /// Only eNextStep and the finished lists change here. History, PickDaten, open lists and
        /// the box list keep their earlier values.
        /// </summary>
        public void setStep(Step eNextStep, prireTec.classes.solsaTec.cylatroPicklisteList lPicklistenFertig)
        {
            this.eNextStep = eNextStep;
            _lPicklistenFertig = lPicklistenFertig;
        }

        public void setStep(Step eNextStep, PickDaten oPickdaten, PickButtons ePickButton = PickButtons.None)
        {
            this.eNextStep = eNextStep;
            // The history is set to null here, so Picklistepositionen returns null after this
            // overload until the next call to setPickHistory.
            _lPickHistory = null;
            _oPickdaten = oPickdaten;
            _ePickButton = ePickButton;
        }

        public void setStep(Step eNextStep, prireTec.classes.solsaTec.cylatroPicklisteposList lPicklistepositionen, prireTec.classes.solsaTec.cylatroPicklisteList lPicklisten, prireTec.classes.solsaTec.cylatroPicklisteList lPicklistenFertig, PickDaten oPickdaten = null, PickButtons ePickButton = PickButtons.None)
        {
            this.eNextStep = eNextStep;
            // The history is rebuilt from the positions before anything else is stored. This
            // replaces any earlier history.
            setPickHistory(lPicklistepositionen);
            _oPickdaten = oPickdaten;
            _ePickButton = ePickButton;
            _lPicklisten = lPicklisten;
            _lPicklistenFertig = lPicklistenFertig;
        }

        /// <summary>
        /// Replaces the history with a fresh list of PickHistory rows, one per position and in the
        /// same order. An empty position list yields an empty list, not null.
        /// </summary>
        public void setPickHistory(prireTec.classes.solsaTec.cylatroPicklisteposList lPicklistepositionen)
        {
            _lPickHistory = new List<PickHistory>();

            foreach (cylatroPicklistepos oRow in lPicklistepositionen)
            {
                PickHistory oZeile = new PickHistory();
                oZeile.cArtNr = oRow.GetStringOrDefault("cArtNr", null);
                oZeile.cLagerPlatz = oRow.GetStringOrDefault("cLagerPlatz", null);
                // -1 marks a missing quantity or status. A row without fPickMenge has fPickMenge =
                // -1, which callers must tell apart from a real amount.
                oZeile.fPickMenge = oRow.GetDecimalOrDefault("fPickMenge", -1);
                oZeile.nStatus = oRow.GetInt32OrDefault("nStatus", -1);

                _lPickHistory.Add(oZeile);
            }
        }

        public class PickHistory
        {
            public decimal fPickMenge;
            public string cLagerPlatz;
            public string cArtNr;
            public int nStatus;
        }

        public enum Step { Picklisten, Artikel, ChargeMHD, Mindermenge, Fehlmenge, Finish, Uebersicht, KeineListe, Boxen, Boxen2 };

        /// <summary>
        /// Returns 0 when no list has been set through the box overload. None of the other setStep
        /// overloads clears _picklisteInBox, so the last box list stays until this overload is
        /// called again.
        /// </summary>
        public int kPicklisteInBox
        {
            get
            {
                if (_picklisteInBox != null)
                    return _picklisteInBox.kPickliste;
                return 0;
            }
        }

        public void setStep(Step eNextStep, cylatroPickliste picklisteInBox)
        {
            this.eNextStep = eNextStep;

            _picklisteInBox = picklisteInBox;
        }
    }
}
