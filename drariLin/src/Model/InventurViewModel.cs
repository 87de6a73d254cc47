/*
 * Records where the inventory flow stands and which data the next screen needs. One setStep
 * overload carries the current count data, the pressed button and optional log entries. The other
 * carries the list of inventories to choose from. Each overload clears what belongs to the other,
 * so only one kind of payload is held at a time. Read-only properties turn the held data-layer
 * lists into display models on every access.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using drariLin.Core.Model;
using prireTec;
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    /// <summary>
    /// Data gathered for one counting step: storage place name, article, batch, best-before date
    /// and counted amount. nChargeMand and nMHDMand are public fields rather than properties.
    /// </summary>
    public class InventurDaten
    {
        public string cLagerplatzName { get; set; }
        public jallaZa oArtikel { get; set; }
        public string cCharge { get; set; }
        public DateTime dMHD { get; set; }
        public int nChargeMand;
        public int nMHDMand;
        public double fAnzahl { get; set; }
        public int kWmsInventur { get; set; }
    }

    public class InventurViewModel
    {
        private cylatroWmsinventurList lWmsInventuren;
        private InventurDaten oInventurDaten;
        private Buttons eArtButton;
        private cylatroWmsinventurlogList lWmsinventurlogs;

        public enum Step
        {
            InventurNummer,
            Warenlagerplatz,
            Artikel,
            ChargeMHD,
            MengenEingabe,
            MengenCheck,
            MultiArtikel,
            Finish
        }

        public enum Buttons
        {
            None,
            Platz_Leer,
            Keine_Weiteren_Art,
            Addieren,
            Ersetzen,
            ArtikelUebersprungen
        }

        public Step eNextStep { get; private set; }

        public ArrayList WMSInventuren
        {
            get
            {
                // Returns null rather than an empty list when the last setStep call did not supply
                // inventories. A new ArrayList is built on every read.
                if (this.lWmsInventuren == null) return null;

                return new ArrayList(this.lWmsInventuren.Select(inventur => new WmsInventurModel(inventur)).ToList());
            }
        }

        public bool chargeMHD
        {
            get
            {
                // True when the warehouse options turn on either best-before dates or batches,
                // with 1 as the on value. It reads the global singleton on each access, so it
                // follows later changes to those options.
                return Core.Other.Global.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD == 1
                    || Core.Other.Global.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 1;
            }
        }

        public List<ArtikelInventurModel> lChargenMHDArtikel { get; set; }
        public List<ArtikelMDEBackModel> lErrorArtikel { get; set; }

        public List<ArtikelMDEBackModel> OldArtScansFromPlatz
        {
            get
            {
                // Null unless the last setStep call passed inventory log entries.
                if (lWmsinventurlogs == null) return null;

                // This local list hides the property of the same name; the property itself is not
                // filled here.
                List<ArtikelMDEBackModel> lErrorArtikel = new List<ArtikelMDEBackModel>();

                foreach (var oLog in lWmsinventurlogs)
                {
                    Single fMengeSoll;
                    // A missing or unparsable target quantity becomes 0, because TryParse writes 0
                    // when it fails.
                    Single.TryParse(oLog.GetStringOrDefault("fMengeSoll"), out fMengeSoll);

                    // Each log entry becomes one row. The object initializer sets kArtikel after
                    // the constructor runs, because the constructor does not take it.
                    ArtikelMDEBackModel oMDEArtikel = new ArtikelMDEBackModel(oLog.GetStringOrDefault("cArtNr"), fMengeSoll, oLog.cCharge, oLog.dMHD, oLog.GetStringOrDefault("cBarcode"), oLog.GetStringOrDefault("cName"))
                    {
                        kArtikel = oLog.kArtikel
                    };

                    lErrorArtikel.Add(oMDEArtikel);
                }

                return lErrorArtikel;
            }
        }

        public InventurDaten InventurDaten
        {
            get { return oInventurDaten; }
        }

        public Buttons Button
        {
            get { return eArtButton; }
        }

        /// <summary>
        /// Also clears the inventory list, so WMSInventuren returns null afterward. Leaving out
        /// lWmsinventurlogs clears the log entries as well.
        /// </summary>
        public void setStep(Step eNextStep, InventurDaten oInventurDaten, Buttons eArtButton = Buttons.None, cylatroWmsinventurlogList lWmsinventurlogs = null)
        {
            this.eNextStep = eNextStep;
            this.oInventurDaten = oInventurDaten;
            this.lWmsInventuren = null;
            this.eArtButton = eArtButton;
            this.lWmsinventurlogs = lWmsinventurlogs;
        }

        /// <summary>
        /// Clears the count data, the button and the log entries. InventurDaten stays null and
        /// OldArtScansFromPlatz returns null until the other overload is called.
        /// </summary>
        public void setStep(Step eNextStep, cylatroWmsinventurList lWmsInventuren)
        {
            this.eNextStep = eNextStep;
            this.oInventurDaten = null;
            this.eArtButton = Buttons.None;
            this.lWmsInventuren = lWmsInventuren;
            this.lWmsinventurlogs = null;
        }
    }
}
