/*
 * Holds what the next screen of the picking flow needs: the Step to show, the current
 * RollkommDaten and lists that are turned into display models when read. Each setStep overload
 * sets the step plus its own subset of state, and fields it doesn't touch keep their earlier
 * values. The list getters wrap their source again on every read and return null until the source
 * is set. The PickButtons and Step enums are also used by RollkommDaten.
 */
using prireTec;
using prireTec.classes.solsaTec;
using drariLin.Core.Other;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace drariLin.Model{

    public class RollkommViewModel{

        /// <summary>
        /// A flat copy of one pick position built by setPickHistory; missing values become null, or
        /// -1 for the numbers.
        /// </summary>
        public class PickHistory{
            public decimal fPickMenge;
            public string cLagerPlatz;
            public string cArtNr;
            public int nStatus;
            public string cBox;
            public int kLHM;
        }
        
        /// <summary>
        /// Returns the stored list itself, so callers see the same instance that setPickHistory
        /// built.
        /// </summary>
        public List<PickHistory> Picklistepositionen    {

            get {

                if (lPickHistory == null){
                    
                    return null;
                }

                return lPickHistory;
            }
        }

        /// <summary>
        /// Each read builds a new ArrayList of new PicklistevorlageModel objects. The getters below
        /// work the same way for their own lists.
        /// </summary>
        public ArrayList lPicklistevorlagen {

            get {
                
                if (_lPicklistevorlagen == null)
                {

                    return null;
                }

                return new ArrayList(_lPicklistevorlagen.Select(picklistevorlage => new PicklistevorlageModel(picklistevorlage)).ToList());
            }
        }

        public ArrayList lBoxenArtikel {

            get {
                
                if (_lWarenlagereingaenge == null)
                {

                    return null;
                }

                return new ArrayList(_lWarenlagereingaenge.Select(warenlagereingang => new RollkommBoxeumpackenModel(warenlagereingang)).ToList());
            }
        }

        public ArrayList VollBoxen {

            get {
                
                if (_lVollBoxen == null)
                {

                    return null;
                }

                return new ArrayList(_lVollBoxen.Select(box => new InfoBoxModel(box)).ToList());
            }
        }

        public ArrayList AlleBoxen {

            get {
                
                if (_lBoxen == null)
                {

                    return null;
                }

                return new ArrayList(_lBoxen.Select(box => new BoxenModel(box)).ToList());
            }
        }

        /// <summary>
        /// Read and write the same object that the setStep overloads assign.
        /// </summary>
        public RollkommDaten PickDaten{

            set {

                oPickdaten = value;
            }

            get {

                return oPickdaten;
            }
        }

        /// <summary>
        /// Returns the same value as eNextStep, which only setStep can change.
        /// </summary>
        public Step NextStep{

            get {

                return eNextStep;
            }
        }
        
        public Step eNextStep { get; private set; }

        public void setStep(Step eNextStep){

            this.eNextStep = eNextStep;
        }

        /// <summary>
        /// Leaves the pick data, the box lists and the history unchanged.
        /// </summary>
        public void setStep(Step eNextStep, cylatroWarenlagereingangList lWarenlagereingaenge, string cKommWagenBoxId, string cBoxId, string cBestellung){

            _cBestellung = cBestellung;
            _cBoxId = cBoxId;
            _cKommWagenBoxId = cKommWagenBoxId;
            _lWarenlagereingaenge = lWarenlagereingaenge;
            this.eNextStep = eNextStep;
        }

        /// <summary>
        /// Replaces the templates and the pick data; oRollKommDaten may be null.
        /// </summary>
        public void setStep(Step eNextStep, cylatroPicklistevorlageList lPicklistevorlagen, RollkommDaten oRollKommDaten){
        
            _lPicklistevorlagen = lPicklistevorlagen;
            oPickdaten = oRollKommDaten;
            this.eNextStep = eNextStep;
        }

        /// <summary>
        /// Leaving out ePickButton resets the stored choice to None.
        /// </summary>
        public void setStep(Step eNextStep, RollkommDaten oRollKommDaten, PickButtons ePickButton = PickButtons.None){
     
            this.eNextStep = eNextStep;
            oPickdaten = oRollKommDaten;
            this.ePickButton = ePickButton;
        }

        /// <summary>
        /// Every optional argument overwrites its field, so leaving one out clears it: the box
        /// lists and the pick data become null and the order count becomes 0. lPicklistepositionen
        /// must not be null, because setPickHistory iterates over it.
        /// </summary>
        public void setStep(Step eNextStep, cylatroPicklisteposList lPicklistepositionen, RollkommDaten oRollKommDaten = null, PickButtons ePickButton = PickButtons.None, int nAnzahlBestellungen = 0, cylatroLhmList lBoxenVoll = null, cylatroLhmList lBoxen = null){
          
            _lBoxen = lBoxen;
            _lVollBoxen = lBoxenVoll;

            this.eNextStep = eNextStep;

            setPickHistory(lPicklistepositionen);

            oPickdaten = oRollKommDaten;
            this.ePickButton = ePickButton;

            _nAnzahlBestellungen = nAnzahlBestellungen;
        }

        /// <summary>
        /// Changes only the full boxes and the step.
        /// </summary>
        public void setStep(Step eNextStep, cylatroLhmList lBoxenVoll){
          
            _lVollBoxen = lBoxenVoll;

            this.eNextStep = eNextStep;
        }
        
        /// <summary>
        /// Replaces the history with a fresh list instead of appending to it.
        /// </summary>
        public void setPickHistory(cylatroPicklisteposList lPicklistepositionen){

            lPickHistory = new List<PickHistory>();
           
            foreach (cylatroPicklistepos oPicklistepos in lPicklistepositionen){

                PickHistory oPickHistory = new PickHistory();

                oPickHistory.cArtNr = oPicklistepos.GetStringOrDefault("cArtNr", null);
                oPickHistory.cLagerPlatz = oPicklistepos.GetStringOrDefault("cLagerPlatz", null);
                oPickHistory.fPickMenge = oPicklistepos.GetDecimalOrDefault("fPickMenge", -1);
                oPickHistory.nStatus = oPicklistepos.GetInt32OrDefault("nStatus", -1);
                oPickHistory.cBox = oPicklistepos.GetStringOrDefault("cLHMId", null);
                oPickHistory.kLHM = oPicklistepos.GetInt32OrDefault("kLHM", -1);

                lPickHistory.Add(oPickHistory);
            }
        }

        public string cBoxId {

            get {

                return _cBoxId;
            }
        }

        public string cKommWagenBoxId {

            get {

                return _cKommWagenBoxId;
            }
        }

        public string Bestellung {

            get {

                return _cBestellung;
            }
        }

        public int AnzahlBestellungen{

            get {

                return _nAnzahlBestellungen;
            }
        }

        private List<PickHistory> lPickHistory;
        private cylatroPicklistevorlageList _lPicklistevorlagen;
        private cylatroWarenlagereingangList _lWarenlagereingaenge;
        private cylatroLhmList _lVollBoxen;
        private cylatroLhmList _lBoxen;
        private RollkommDaten oPickdaten;

        /// <summary>
        /// In RollkommDaten.pickePick only Ausbuchen, Anderes_MHD_Charge, Neu_Reservieren and
        /// Nicht_Reservieren change what happens.
        /// </summary>
        public enum PickButtons{

            None,
            Ausbuchen,
            Nicht_Ausbuchen,
            Anderes_MHD_Charge,
            Neu_Reservieren,
            Nicht_Reservieren,
            Weiter_Pickliste,
            Zurück_Pickliste,
            Staffelware
        }
        
        private PickButtons ePickButton;

        /// <summary>
        /// The value stored through setStep and returned by NextStep.
        /// </summary>
        public enum Step{
            
            Kommissionierwagen,
            Hinweis,
            Picklistenvorlage,
            Artikel,
            MHDCharge,
            Mindermenge,
            Fehlmenge,
            Finish,
            Box,
            Uebersicht,
            Boxumpacken,
            Boxen,
            Versand
        }

        private string _cBoxId;
        private string _cBestellung;
        private string _cKommWagenBoxId;
        private int _nAnzahlBestellungen;
    }
}
