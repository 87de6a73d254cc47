/*
 * Collects delivery-note controllers in one list and then runs a single bulk action over all of
 * them. Notes come from three sources: pick lists, which are grouped by order; plain orders, which
 * each become one note; and ready-made notes. deliver maps a DeliveryType to deliver, close or
 * save and calls it on every collected note. The list is created on first use and the class itself
 * never clears it, so each bulk call acts on every note added so far.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using melveFen.ControllerClasses.DbObjectController;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses
{
    public class cylatroDeliveryProcess
    {
        public enum DeliveryType
        {
            Close,
            PickList,
            Deliver
        }

        /// <summary>
        /// Stays null until LieferscheinController is first read.
        /// </summary>
        private List<LieferscheinCtrl> _lLieferscheine;

        /// <summary>
        /// Creates the list on first read and returns the same instance afterwards, so callers and
        /// the methods below can Add to it directly.
        /// </summary>
        public List<LieferscheinCtrl> LieferscheinController
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _lLieferscheine ?? (_lLieferscheine = new List<LieferscheinCtrl>()); }
        }

        #region Ctor

        [MethodImpl(MethodImplOptions.NoInlining)]
        public cylatroDeliveryProcess()
        {
        }

        #endregion

        #region Methods

        #region Picklisten

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addPicklist(cylatroPickliste oPickliste)
        {
            // Wraps the single pick list so it goes through the same grouping as a range.
            var lPicklisten = new cylatroPicklisteList {oPickliste};
            addPicklistRange(lPicklisten);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addPicklistRange(cylatroPicklisteList lPicklisten)
        {
            var lPickListenPositionen = new cylatroPicklisteposList();

            // Flattens the positions of all pick lists into one list, so positions of the same
            // order from different pick lists end up on one note.
            foreach (var oPicklistenPosition in lPicklisten.SelectMany(oPickliste => oPickliste.Positionen))
                lPickListenPositionen.Add(oPicklistenPosition);

            //Lieferscheine erstellen
            var lBestellungen = new cylatroBestellungList();
            // Gathers distinct orders by kBestellung, keeping the first instance seen. Positions
            // without an order line or order are skipped. Example: positions for orders 5, 5 and 7
            // give the list 5, 7.
            foreach (var oPicklistePosition in lPickListenPositionen.Where(oPicklistenPositionen =>
                oPicklistenPositionen.Bestellpos != null && oPicklistenPositionen.Bestellpos.Bestellung != null &&
                lBestellungen.All(c => c.kBestellung != oPicklistenPositionen.Bestellpos.Bestellung.kBestellung)))
                lBestellungen.Add(oPicklistePosition.Bestellpos.Bestellung);

            foreach (var oAuftrag in lBestellungen)
            {
                var lTemp = new cylatroPicklisteposList();
                // Selects this order's pick positions, using the same null checks as the order
                // scan above.
                foreach (var oPicklistenPosition in lPickListenPositionen.Where(oPicklistenPosition =>
                    oPicklistenPosition.Bestellpos != null && oPicklistenPosition.Bestellpos.Bestellung != null &&
                    oPicklistenPosition.Bestellpos.Bestellung.kBestellung == oAuftrag.kBestellung))
                    lTemp.Add(oPicklistenPosition);

                var oLieferschein =
                    new LieferscheinCtrl(oAuftrag);

                // Walks the order's own lines rather than the pick positions, so note positions
                // follow the order's line sequence. Pick positions whose kBestellPos matches no
                // line of the order are dropped.
                foreach (var oAuftragsPosition in oAuftrag.Positionen)
                {
                    var lPicklistenPositionen = new cylatroPicklisteposList();
                    foreach (var oPicklistepos in lTemp.Where(oPicklistepos =>
                        oPicklistepos.Bestellpos.kBestellPos == oAuftragsPosition.kBestellPos))
                        lPicklistenPositionen.Add(oPicklistepos);

                    // Order lines with no picked positions are left out. A note can therefore end
                    // up with no positions, and it is still added.
                    if (lPicklistenPositionen.Count > 0)
                        oLieferschein.Positionen.Add(new LieferscheinPosCtrl(oAuftragsPosition,
                            lPicklistenPositionen));
                }

                // Appended with no check for an existing note for the same order, so passing the
                // same pick list twice yields two notes.
                LieferscheinController.Add(oLieferschein);
            }
        }

        #endregion

        #region Lieferscheine

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LieferscheinCtrl addDeliveryOrder(LieferscheinCtrl oLieferschein)
        {
            // Added as given, with no duplicate check. The same object is returned to the caller.
            LieferscheinController.Add(oLieferschein);
            return oLieferschein;
        }

        #endregion

        #region OnlineAufträge

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addOrder(cylatroBestellung oBestellung)
        {
            var lBestellungen = new cylatroBestellungList
                {
                    oBestellung
                };
            addOrderRange(lBestellungen);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addOrderRange(cylatroBestellungList lBestellungen)
        {
            // Each order becomes one note with Standard priority, all warehouses and a final
            // argument of 0. No pick positions are attached here.
            LieferscheinController.AddRange(
                lBestellungen.Select(
                    c => new LieferscheinCtrl(c, LieferscheinCtrl.DeliveryPrioType.Standard,
                        LieferscheinCtrl.DeliveryWarehouseType.All, 0)).ToList());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void removeOrder(cylatroBestellung oBestellung)
        {
            var lBestellungen = new cylatroBestellungList
                {
                    oBestellung
                };
            removeOrderRange(lBestellungen);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void removeOrderRange(cylatroBestellungList lBestellungen)
        {
        }

        #endregion

        #region Lieferschein ausliefern

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deliver(DeliveryType eDeliveryType)
        {
            // PickList maps to save on each note. Values outside the three named cases do nothing.
            switch (eDeliveryType)
            {
                case DeliveryType.Deliver:
                    foreach (var oLieferschein in LieferscheinController)
                        oLieferschein.deliver();
                    break;
                case DeliveryType.Close:
                    foreach (var oLieferschein in LieferscheinController)
                        oLieferschein.close();
                    break;
                case DeliveryType.PickList:
                    foreach (var oLieferschein in LieferscheinController)
                        oLieferschein.save();
                    break;
            }
        }

        /// <summary>
        /// Persists every collected note through the PickList branch of deliver.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void save()
        {
            deliver(DeliveryType.PickList);
        }

        /// <summary>
        /// Closes every collected note through the Close branch of deliver.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void close()
        {
            deliver(DeliveryType.Close);
        }

        #endregion

        #endregion
    }
}
