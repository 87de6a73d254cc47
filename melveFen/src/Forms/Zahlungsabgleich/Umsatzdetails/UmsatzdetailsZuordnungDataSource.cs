/*
 * Keeps the payment assignments shown in the list, one item per payment-and-details pair, plus a
 * separate list of the assigned payments. Add and Remove update both lists together.
 * SyncToDatabase writes the pending changes, then sends a state-change notice for one newly added
 * payment.
 */
using melveFen.Forms.Zahlungsabgleich.Models;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using cyteVo;
using cyteVo.Notifications;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Umsatzdetails
{
    public class UmsatzdetailsZuordnungDataSource : BindingCollectionDataSourceBase<UmsatzdetailsZuordnungItem>
    {
        /// <summary>
        /// Built from a copy of the dictionary keys, so later Add and Remove calls leave the
        /// caller's dictionary unchanged.
        /// </summary>
        private readonly IList<cylatroZahlung> _zugeordneteZahlungen;

        public UmsatzdetailsZuordnungDataSource(Dictionary<cylatroZahlung, UmsatzuebersichtDetails> zahlungUmsatzuebersichtDetails)
            : base(CreateViewModels(zahlungUmsatzuebersichtDetails))
        {
            _zugeordneteZahlungen = zahlungUmsatzuebersichtDetails.Keys.ToList();
        }

        public void Add(UmsatzdetailsZuordnungItem item)
        {
            // The payment is recorded before the item is inserted.
            _zugeordneteZahlungen.Add(item.Zahlung);

            ((Collection<UmsatzdetailsZuordnungItem>)this).Add(item);
        }

        public bool Remove(UmsatzdetailsZuordnungItem item)
        {
            // The payment is removed even if the item turns out not to be in the collection.
            _zugeordneteZahlungen.Remove(item.Zahlung);

            return ((Collection<UmsatzdetailsZuordnungItem>)this).Remove(item);
        }

        /// <summary>
        /// Deletions run first, then saves for modified and then added items.
        /// </summary>
        public override void SyncToDatabase()
        {
            foreach (var deletedItem in WrappedList.DeletedItems)
            {
                deletedItem.Delete();
            }
            foreach (var item in WrappedList.ModifiedItems.Concat(WrappedList.AddedItems))
            {
                item.Save();
            }
            
            // Only the first added item whose payment has a positive kZahlungsabgleichUmsatz
            // counts. Items without a payment are skipped. Added ids 0, 12 and 15 notify only for
            // 12, and no notice is sent if none qualifies.
            var addedItem = WrappedList.AddedItems.FirstOrDefault(z => z.Zahlung?.kZahlungsabgleichUmsatz > 0);
            int? editZahlungsclearingId = addedItem?.Zahlung.kZahlungsabgleichUmsatz;

            if (editZahlungsclearingId.HasValue)
                cyteVo.cyteVo.NotifyReceiver(new
                    cylatroZahlungsabgleichumsatz(editZahlungsclearingId.Value) { DisallowSaving = false },
                    (int)DispatcherMessageType.StateChanged, cyteVo.NotifyArguments.InputAndOutput);
        }

        private static List<UmsatzdetailsZuordnungItem> CreateViewModels(Dictionary<cylatroZahlung, UmsatzuebersichtDetails> zahlungUmsatzuebersichtDetails)
        {
            // Creates one item per dictionary entry, in the dictionary's enumeration order.
            return zahlungUmsatzuebersichtDetails.Select(zahlung => new UmsatzdetailsZuordnungItem(zahlung.Key, zahlung.Value)).ToList();
        }
    }
}
