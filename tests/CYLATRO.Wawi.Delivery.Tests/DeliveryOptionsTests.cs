using CYLATRO.Wawi.Delivery.Contracts.Domain;
using CYLATRO.Wawi.Delivery.Contracts.Persistence;
using NUnit.Framework;

namespace CYLATRO.Wawi.Delivery.Tests
{
    /// <summary>
    /// The options of reservation and of completing a delivery go to the stored procedures as the
    /// bits of their nOptions.
    /// </summary>
    [TestFixture]
    public class DeliveryOptionsTests
    {
        [Test]
        public void ReservationOptions_AreTheBitsOfReserviereBestellpositionen()
        {
            var options = PicklistReservationOptions.ReserveOrderItemOptions.CreatePicklistPerOrder
                | PicklistReservationOptions.ReserveOrderItemOptions.PreallocateBatches
                | PicklistReservationOptions.ReserveOrderItemOptions.BillOfMaterialsCorrection;

            Assert.AreEqual(259, (int)options);
            Assert.AreEqual(
                ReservationSpOptions.ReserviereBestellpositionenOptionen.PicklisteProBestellung
                | ReservationSpOptions.ReserviereBestellpositionenOptionen.ChargenVorbelegen
                | ReservationSpOptions.ReserviereBestellpositionenOptionen.Stücklistenkorrektur,
                (ReservationSpOptions.ReserviereBestellpositionenOptionen)options);
        }

        [Test]
        public void CompleteOptions_AreTheBitsOfPicklistenAusliefern()
        {
            var options = DeliveryCompleteOptions.DeliveryNotePerWarehouse | DeliveryCompleteOptions.SetDispatch;

            Assert.AreEqual(
                ReservationSpOptions.PicklistenAusliefernOptionen.LieferscheinProLager | ReservationSpOptions.PicklistenAusliefernOptionen.VersandSetzen,
                (ReservationSpOptions.PicklistenAusliefernOptionen)options);
        }
    }
}
