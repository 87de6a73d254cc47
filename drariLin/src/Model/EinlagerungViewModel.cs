/*
 * Step state for the put-away workflow: the next step, the chosen goods-in place, and lists of
 * storage places, goods-in rows, packaging and failed articles. The raw cylatro lists stay
 * private. On every read, each public list property projects its list into new WePlatzModel,
 * EinlagerungArtikelModel or GebindeModel objects inside an ArrayList. A property returns null
 * when its list is null. The constructor starts four lists empty, so their properties return empty
 * lists. The setStep overloads and setZielPlatzErrorArtikel change the step; of the lists, they
 * replace only the goods-in place list and the error list.
 */
using prireTec.classes.solsaTec;
using drariLin.Core.Other;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace drariLin.Model
{
    public class EinlagerungViewModel
    {
        #region variablen deklarieren

        /// <summary>
        /// The next step is changed only through the setStep overloads and
        /// setZielPlatzErrorArtikel.
        /// </summary>
        public Step eNextStep
        {
            get;
            private set;
        }

        public string cWareneingangsplatzName
        {
            get;
            private set;
        }

        public string cArtikel
        {
            get;
            private set;
        }

        public decimal fMenge
        {
            get;
            private set;
        }

        public string cScanMHD
        {
            get;
            private set;
        }

        public string cScanCharge
        {
            get;
            private set;
        }

        public bool ChargenPflicht
        {
            get;
            private set;
        }

        public bool MHDPflicht
        {
            get;
            private set;
        }

        public int kWarenLagerPlatz { get; set; }

        public ArrayList ArtikelOnPlatz
        {
            get
            {
                if (lArtikelOnPlatz == null)
                {
                    return null;
                }
                else
                {
                    // Every read builds fresh model objects, so two reads return distinct lists
                    // and editing one leaves the stored list untouched.
                    return new ArrayList(lArtikelOnPlatz.Select(we => new EinlagerungArtikelModel(we)).ToList());
                }
            }
        }

        public ArrayList WePlatzList
        {
            get
            {
                if (lWePlatzList == null)
                {
                    return null;
                }
                else
                {
                    // Projected anew on each read; reflects whatever list the first setStep
                    // overload last stored.
                    return new ArrayList(lWePlatzList.Select(platz => new WePlatzModel(platz)).ToList());
                }
            }
        }

        private cylatroWarenlagerplatzList lWarenlagerPlaetze;
        private cylatroWarenlagerplatzList lWarenlagerPlaetzeLeer;
        private cylatroWarenlagerplatzList lWarenlagerPlaetzeChargeMHD;
        private cylatroWarenlagerplatzList lWePlatzList;
        private cylatroWarenlagereingangList lArtikelOnPlatz;
        public ArrayList WarenlagerPlaetzeLeer
        {
            get
            {
                if (lWarenlagerPlaetzeLeer == null)
                {
                    return null;
                }
                else
                {
                    // Same projection as the other place lists, over the empty-place list.
                    return new ArrayList(lWarenlagerPlaetzeLeer.Select(platz => new WePlatzModel(platz)).ToList());
                }
            }
        }

        public ArrayList WarenlagerPlaetze
        {
            get
            {
                if (lWarenlagerPlaetze == null)
                {
                    return null;
                }
                else
                {
                    return new ArrayList(lWarenlagerPlaetze.Select(platz => new WePlatzModel(platz)).ToList());
                }
            }
        }

        public ArrayList WarenlagerPlaetzeChargeMHD
        {
            get
            {
                if (lWarenlagerPlaetzeChargeMHD == null)
                {
                    return null;
                }
                else
                {
                    // Returns null whenever the charge/best-before place list is null.
                    return new ArrayList(lWarenlagerPlaetzeChargeMHD.Select(platz => new WePlatzModel(platz)).ToList());
                }
            }
        }

        #endregion variablen

        #region Fehlerliste

        // Fehlerhafte Artikel-Liste
        private List<ArtikelMDEBackModel> lErrorArtikel;

        /// <summary>
        /// The copy is shallow: callers can add or remove entries freely, but changes to an entry
        /// affect the stored object.
        /// </summary>
        public List<ArtikelMDEBackModel> ErrorArtikelListe
        {
            get
            {
                if (lErrorArtikel == null)
                {
                    return null;
                }
                else
                {
                    return lErrorArtikel.ToList();
                }
            }
        }

        #endregion Fehlerliste

        public ArrayList lGebinde
        {
            get
            {
                if (_lGebinde == null)
                {
                    return null;
                }
                else
                {
                    // Each packaging entry is wrapped in a new GebindeModel on every read.
                    return new ArrayList(_lGebinde.Select(gebinde => new GebindeModel(gebinde)).ToList());
                }
            }
        }

        private cylatroGebindeList _lGebinde;
        /// <summary>
        /// Four lists start empty; the error list, packaging list and charge/best-before place list
        /// start null, so their properties return null.
        /// </summary>
        public EinlagerungViewModel()
        {
            lWePlatzList = new cylatroWarenlagerplatzList();
            lArtikelOnPlatz = new cylatroWarenlagereingangList();
            lWarenlagerPlaetze = new cylatroWarenlagerplatzList();
            lWarenlagerPlaetzeLeer = new cylatroWarenlagerplatzList();
        }

        /// <summary>
        /// Stores the caller's list by reference, so later changes to it show through WePlatzList;
        /// passing null makes WePlatzList return null.
        /// </summary>
        public void setStep(Step eNextStep, cylatroWarenlagerplatzList lWePlatzList)
        {
            this.eNextStep = eNextStep;
            this.lWePlatzList = lWePlatzList;
        }

        /// <summary>
        /// Sets the step and the failed-article list together; the list is stored by reference and
        /// copied only on read.
        /// </summary>
        public void setZielPlatzErrorArtikel(Step eNextStep, List<ArtikelMDEBackModel> lErrorListe)
        {
            this.eNextStep = eNextStep;
            this.lErrorArtikel = lErrorListe;
        }


        /// <summary>
        /// Records the chosen goods-in place name and key and leaves all lists as they are.
        /// </summary>
        public void setStep(Step eNextStep, string cWareneingangsplatzName, int kWarenLagerPlatz)
        {
            this.eNextStep = eNextStep;
            this.cWareneingangsplatzName = cWareneingangsplatzName;
            this.kWarenLagerPlatz = kWarenLagerPlatz;
        }

        /// <summary>
        /// Value 2 is unassigned, so Zielplatz is 3 and Finish 4; a numeric 2 cast to Step matches
        /// no name.
        /// </summary>
        public enum Step
        {
            Wareneingangsplatz = 0,
            Artikel = 1,
            Zielplatz = 3,
            Finish = 4
        }
    }
}
