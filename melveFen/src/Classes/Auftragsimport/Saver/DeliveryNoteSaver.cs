/*
 * Creates a delivery note for an imported order, then its positions through the injected item
 * saver, then one shipment record for the note, in that order. The note is stored before the item
 * saver and the shipment read DeliveryNote.kLieferschein, so both use the key as it stands after
 * SaveDeliveryNote. Rollback deletes the shipment first and then the note, each in its own try
 * block with exceptions swallowed, so a failed delete does not stop the other. It does not call
 * Rollback on the item saver.
 */
using System;
using System.Collections.Generic;
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Auftragsimport.Saver
{
    internal sealed class DeliveryNoteSaver : IDeliveryNoteSaver
    {
        private readonly AuftragsimportRepository _repository;
        private readonly IDeliveryNoteItemsSaver  _deliveryNoteItemsSaver;

        private cylatroLieferschein _deliveryNote;
        private cylatroVersand      _parcel;

        public DeliveryNoteSaver(AuftragsimportRepository repository, IDeliveryNoteItemsSaver deliveryNoteItemsSaver)
        {
            _repository = repository;
            _deliveryNoteItemsSaver = deliveryNoteItemsSaver;
        }

        public cylatroLieferschein DeliveryNote => _deliveryNote;

        /// <summary>
        /// A null item saver yields an empty list instead of null.
        /// </summary>
        public IReadOnlyList<cylatroLieferscheinpos> DeliveryNoteItems => _deliveryNoteItemsSaver?.DeliveryNoteItems ?? new List<cylatroLieferscheinpos>();

        public void Save(cylatroAuftrag order,
                         IReadOnlyDictionary<cylatroAuftragposition, CustomerOrderItem> orderItemTranslationTable)
        {
            var deliveryNote = new cylatroLieferschein
            {
                kBestellung = order.kAuftrag,
                kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
                cLieferscheinNr = cylatroLieferschein.getLieferscheinNummer(order.kAuftrag, false),
                dErstellt = order.dErstellt,
                nFulfillment = 0,
                kLieferantenBestellung = 0
            };

            // Set before saving so that Rollback can delete the note even if a later step throws.
            _deliveryNote = deliveryNote;
            _repository.SaveDeliveryNote(new List<cylatroLieferschein> { DeliveryNote });

            _deliveryNoteItemsSaver.Save(orderItemTranslationTable, DeliveryNote);

            var parcel = new cylatroVersand
            {
                kLieferschein = DeliveryNote.kLieferschein,
                dVersendet = DateTime.Now,
                kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
                kVersandArt = order.kVersandArt ?? 0,
                dErstellt = order.dErstellt
            };

            _parcel = parcel;
            _repository.SaveParcels(new List<cylatroVersand> { _parcel });
        }

        public void Rollback()
        {
            try
            {
                // The null checks make Rollback before Save, or a second Rollback, do nothing;
                // each field is reset only after its delete succeeds.
                if (_parcel != null)
                {
                    _repository.DeleteParcels(new List<cylatroVersand> { _parcel });
                    _parcel = null;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                if (DeliveryNote != null)
                {
                    _repository.DeleteDeliveryNote(new List<cylatroLieferschein> { DeliveryNote });
                    _deliveryNote = null;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
