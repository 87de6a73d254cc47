using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Identity.Abstractions;
using CYLATRO.Wawi.Abrechnung.Core.Contracts;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using prireTec;
using cyteVo;

namespace melveFen.Models.PropertyProxy
{
    /// <summary>
    /// Collects what workflows add to a charge. All setters are private, so state only changes
    /// through the methods below.
    /// </summary>
    public abstract class DispatchableBillingProxyBase<T> : PropertyProxyBaseClass<T>, IDispatchableBillingObjekt 
        where T : class, IDispatchableObjekt
    {
        public HinzufuegeModus HinzufuegeModus { get; private set; }
        public Dictionary<ArtikelKey, double> ArtikelKeys { get; private set; }
        public string FreipositionBezeichnung { get; private set; }
        public bool PreisNettoManuell { get; private set; }
        public bool MwstManuell { get; private set; }
        public decimal PreisNetto { get; private set; }
        public decimal PreisMwst { get; private set; }
        public double MengeFreipositionen { get; private set; }
        public string Hinweis { get; private set; }

        /// <summary>
        /// Resets every charge field except Hinweis, which keeps its previous value across
        /// re-initialisation.
        /// </summary>
        public void InitBillingObjekt()
        {
            HinzufuegeModus = HinzufuegeModus.automatisch;
            ArtikelKeys = null;
            FreipositionBezeichnung = null;
            PreisNettoManuell = false;
            MwstManuell = false;
            PreisNetto = 0;
            PreisMwst = 0;
            MengeFreipositionen = 0;
            Kostenlos = false;
        }

        public bool Kostenlos { get; private set; }

        /// <summary>
        /// Fuegt einen Artikel zur Abrechnung hinzu
        /// </summary>
        /// <param name="artikel">der artikel</param>
        /// <param name="anzahl">Anzahl</param>
        public void AddArtikel(ArtikelKey artikel, double anzahl)
        {
            // Exact zero only; a negative quantity is still added and can reduce an existing
            // count.
            if (anzahl == 0)
                return;
            // Adding an article drops any manual net price or tax flag, so the price is derived
            // from articles again, though PreisNetto and PreisMwst keep their old values.
            HinzufuegeModus = HinzufuegeModus.artikel;
            MwstManuell = false;
            PreisNettoManuell = false;

            if (ArtikelKeys == null)
                ArtikelKeys = new Dictionary<ArtikelKey, double>();

            // Duplicate keys accumulate: adding the same article with 2 and then 3 stores 5.
            if (ArtikelKeys.ContainsKey(artikel))
                ArtikelKeys[artikel] += anzahl;
            else
                ArtikelKeys.Add(artikel, anzahl);
        }

        /// <summary>
        /// Setzt den Preis auf einen bestimmten Wert ohne Mwst in der Waehrung des Torsatorn.
        /// </summary>
        public void SetPreisNetto(decimal preisNetto)
        {
            // Only the net price becomes manual; the tax flag is left as it was.
            PreisNettoManuell = true;
            PreisNetto = preisNetto;
        }

        /// <summary>
        /// Setzt Preis und Mwst auf einen bestimmten Wert in der Waehrung des Torsatorn.
        /// </summary>
        public void SetPreisNetto(decimal preisNetto, decimal preisMwst)
        {
            PreisNettoManuell = true;
            MwstManuell = true;
            PreisNetto = preisNetto;
            PreisMwst = preisMwst;
        }

        /// <summary>
        /// Setzt Mwst auf einen bestimmten Wert in der Waehrung des Torsatorn.
        /// </summary>
        public void SetMwst(decimal preisMwst)
        {
            MwstManuell = true;
            PreisMwst = preisMwst;
        }

        /// <summary>
        /// Setzt die Abrechnung auf Kostenlos. Setzt Mwst und Preis auf NULL.
        /// </summary>
        public void SetKostenlos()
        {
            // Forces both manual flags so the zero values are used as set. A later AddArtikel
            // clears the flags but not Kostenlos.
            PreisMwst = 0;
            PreisNetto = 0;
            PreisNettoManuell = true;
            MwstManuell = true;
            Kostenlos = true;
        }

        /// <summary>
        /// Setzt den Hinweis der Abrechnung.
        /// </summary>
        public void SetHinweis(string hinweis)
        {
            Hinweis = hinweis;
        }

        /// <summary>
        /// Legt die Hoehe ueber die Angabe von freien Artikelpositionen fest
        /// </summary>
        /// <param name="bezeichnung">Die Bezeichnung welche verwendet werden soll</param>
        /// <param name="menge">Die verwendete anzahl</param>
        public void AddFreiposition(string bezeichnung, double menge)
        {
            // Treats amounts below 0.0001 in magnitude as zero, guarding against floating point
            // residue; negative amounts pass.
            if (System.Math.Abs(menge) < 0.0001)
                return;

            // Free lines replace article lines: the mode switches back to automatisch and
            // collected articles are discarded. Quantity and label overwrite, not accumulate.
            HinzufuegeModus = HinzufuegeModus.automatisch;
            if (ArtikelKeys != null)
                ArtikelKeys.Clear();
            MengeFreipositionen = menge;

            FreipositionBezeichnung = bezeichnung;
        }

        public BenutzerKey CurrentUser
        {
            get
            {
                return new BenutzerKey(BenutzerManager.Current.kAngemeldeterBenutzer);
            }
        }

        public abstract CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.KundeInfo GetFulfillmentKundeInfo();
        public abstract WorkflowObjectId WorkflowObjectId { get; }
    }
}
