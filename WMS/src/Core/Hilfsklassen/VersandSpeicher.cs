/*
 * Gathers the shipping data for one Lieferschein: its Bestellung, parcel count, Versandart,
 * shipment log and error status. Records are loaded by the Lieferschein key on first read and
 * cached in fields. nAnzahlPakete, VersandLog and Uebertragunsfehler share the parcel list
 * _lVersandList, and VersandLog and GetVersandlogAsHtmlText share the log list; ClearVersandLog
 * empties both so later reads query again. print and exportLastLieferschein first reload the
 * Lieferschein and Bestellung and return false when no Bestellung is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;
using WMS.Core.Controller;
using melveFen.Classes.Versand.Versandkonfiguration;
using prireTec;
using WMS.Core;

namespace WMS.Core.Hilfsklassen
{
    public class VersandSpeicher
    {
        private cylatroLieferschein oLieferschein = new cylatroLieferschein();
        private cylatroBestellung oBestellung = new cylatroBestellung();
        private cylatroVersandList _lVersandList = new cylatroVersandList();
        private cylatroVersandlogList _lVersandlogList = new cylatroVersandlogList();
        /// <summary>
        /// Zero means not yet counted, so a real count of zero is queried again on every read.
        /// </summary>
        private int _nAnzahlPakete = 0;

        /// <summary>
        /// Warehouse key handed to Versandkonfiguration when printing.
        /// </summary>
        private readonly int kWarenlager;


        public cylatroBenutzer Benutzer
        {
            get { return this.oLieferschein.Benutzer; }
        }
        public cylatroBestellung Bestellung
        {
            get
            {
                // A kBestellung of 0 marks the empty placeholder, so the Bestellung is built from
                // the Lieferschein's kBestellung on first read and reused afterwards.
                if (this.oBestellung.kBestellung == 0)
                {
                    this.oBestellung = new cylatroBestellung(this.oLieferschein.kBestellung);
                }
                return oBestellung;
            }
        }
        public string cBestellNr { get { return this.Bestellung.cBestellNr; } }
        public DateTime dLieferscheinErstellt
        {
            get { return this.oLieferschein.dErstellt; }
        }
        public int kVersandart
        {
            get
            {
                // Queries on every read without caching and takes the first shipment's Versandart;
                // returns 0 when the Lieferschein has no shipment.
                cylatroVersand oVersand = (from o in cylatroVersandList.FindByLieferschein(this.oLieferschein.kLieferschein)
                                       select o).FirstOrDefault();
                if (oVersand != null)
                {
                    return oVersand.Versandart.kVersandArt;
                }
                return 0;
            }
        }
        public int nAnzahlPakete
        {
            get
            {
                // Example: once 3 parcels are counted, later reads return 3 without a query.
                if (this._nAnzahlPakete == 0)
                {
                    this._lVersandList = cylatroVersandList.FindByLieferschein(this.oLieferschein.kLieferschein);
                    this._nAnzahlPakete = _lVersandList.Count;
                }
                return this._nAnzahlPakete;
            }
        }
        public cylatroVersandlogList VersandLog
        {
            get
            {
                // The cache is used only once it holds entries, so a Lieferschein whose shipments
                // have no log entries is queried again on each read.
                if (_lVersandlogList.Count > 0)
                {
                    return _lVersandlogList;
                }
                // This also replaces the parcel list shared with Uebertragunsfehler.
                this._lVersandList = cylatroVersandList.FindByLieferschein(this.oLieferschein.kLieferschein);

                foreach (cylatroVersand oVersand in this._lVersandList)
                {
                    // Entries are appended; duplicates cannot build up because this loop only runs
                    // while the list is empty.
                    _lVersandlogList.AddRange(cylatroVersandlogList.FindByVersand(oVersand.kVersand));
                }
                return _lVersandlogList;
            }
        }
        public int Uebertragunsfehler
        {
            get
            {
                // Reuses a parcel list already loaded by another member, so a parcel added through
                // AddOnePaket is missing here until ClearVersandLog runs.
                if (this._lVersandList.Count == 0)
                {
                    this._lVersandList = cylatroVersandList.FindByLieferschein(this.oLieferschein.kLieferschein);
                }
                // A Fehler parcel outranks a transmission error: 2 is returned even if other
                // parcels have UEBERTRAGUNGSFEHLER, then 1, else 0.
                if (this._lVersandList.Any(o => o.nStatus == cylatroVersand.CylatroShippingVersandStatus.Fehler))
                {
                    return 2;
                }
                if (this._lVersandList.Any(o => o.nStatus == cylatroVersand.CylatroShippingVersandStatus.UEBERTRAGUNGSFEHLER))
                {
                    return 1;
                }
                return 0;
            }
        }


        public string GetVersandlogAsHtmlText()
        {
            string strTmp = "";
            if (this._lVersandlogList.Count == 0)
            {
                this._lVersandlogList = this.VersandLog;
            }
            // Sorted newest first and folded onto the opening font tag; two entries at 10:00 and
            // 9:00 give the 10:00 line first, each as "[timestamp] message<BR>".
            strTmp = this._lVersandlogList.OrderByDescending(o => o.dZeitstempel).Aggregate("<font face=\"Courier\"> ", (current, oVersandlog) => current + String.Format("[{0}] {1}<BR>", oVersandlog.dZeitstempel, oVersandlog.cMessage));
            strTmp += "<BR></font>";
            return strTmp;
        }

        public VersandSpeicher(int kWarenlager, cylatroLieferschein oLieferschein)
        {
            this.kWarenlager = kWarenlager;
            this.oLieferschein = oLieferschein;
        }
        /// <summary>
        /// Builds the Lieferschein and its Bestellung from the key straight away instead of on
        /// first read.
        /// </summary>
        public VersandSpeicher(int kWarenlager, int kLieferschein)
        {
            this.kWarenlager = kWarenlager;
            this.oLieferschein = new cylatroLieferschein(kLieferschein);
            this.oBestellung = new cylatroBestellung(this.oLieferschein.kBestellung);
        }
        public VersandSpeicher(int kWarenlager, cylatroLieferschein oLieferschein, cylatroBestellung oBestellung)
        {
            this.kWarenlager = kWarenlager;
            this.oLieferschein = oLieferschein;
            this.oBestellung = oBestellung;
        }
        /// <summary>
        /// Rebuilds both objects from the stored key so printing and export use current data;
        /// success means the Bestellung key is positive.
        /// </summary>
        private bool refreshVersand()
        {
            int kLieferscheinTmp = this.oLieferschein.kLieferschein;

            this.oLieferschein = new cylatroLieferschein(kLieferscheinTmp);
            this.oBestellung = new cylatroBestellung(this.oLieferschein.kBestellung);       

            return this.oBestellung.kBestellung > 0;
        }
        public bool print(string cPrinterName, string cLabelPrinterName)
        {
            if (!this.refreshVersand())
            {
                return false;
            }
            // The placeholder text "Drucker aus Vorlage" is turned into an empty printer name
            // before being passed to DruckeDokumente.
            if (cPrinterName == "Drucker aus Vorlage")
            {
                cPrinterName = "";
            }
            if (cLabelPrinterName == "Drucker aus Vorlage")
            {
                cLabelPrinterName = "";
            }
            Versandkonfiguration oVersandkonfiguration = new Versandkonfiguration(this.oLieferschein, this.kWarenlager, false);
            oVersandkonfiguration.DruckeDokumente(cPrinterName, false, cLabelPrinterName);
            return true;
        }
        public bool exportLastLieferschein()
        {
            if (!this.refreshVersand())
            {
                return false;
            }
            VersanddatenExportWMS oVE = new VersanddatenExportWMS();
            oVE.Export(this.oLieferschein);
            return true;
        }

        public void AddOnePaket(cylatroVersandart oVersandArt)
        {
            Versand_Controller.erstelleVersand(this.oLieferschein, oVersandArt, 0.00, 0);
            // Only a count already loaded is increased; while it is still 0, the next read of
            // nAnzahlPakete queries and includes the new parcel.
            if (_nAnzahlPakete > 0)
            {
                _nAnzahlPakete++;
            }
        }

        /// <summary>
        /// The cached parcel count in _nAnzahlPakete is kept; only the parcel and log lists are
        /// reset.
        /// </summary>
        public void ClearVersandLog()
        {
            _lVersandList = new cylatroVersandList();
            _lVersandlogList = new cylatroVersandlogList();
        }
    }
}
