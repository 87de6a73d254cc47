/*
 * Checks the messages that delivery exceptions build from their error codes. Each message has the
 * form "Type: {Type}. Details: {text}.". The text is the catalogue entry for the code, a default
 * text when the code has no entry, or the caller's own message. Shipping exceptions carry
 * ValidationException as their type in both cases tested.
 */
using System;
using CYLATRO.Wawi.Delivery.Contracts.Exceptions;
using CYLATRO.Wawi.Delivery.Contracts.Exceptions.SalesOrder;
using CYLATRO.Wawi.Delivery.Contracts.Exceptions.Shipping;
using CYLATRO.Wawi.Delivery.Contracts.Exceptions.Supplier;
using NUnit.Framework;

namespace CYLATRO.Wawi.Delivery.Tests
{
    /// <summary>
    /// The error codes and messages the delivery exceptions carry.
    /// </summary>
    [TestFixture]
    public class DeliveryExceptionCatalogueTests
    {
        [Test]
        public void CatalogueException_CarriesCodeAndItsMessage()
        {
            var inner = new TimeoutException();

            var exception = new DeliverySalesOrdersNotPaidException(inner);

            Assert.AreEqual("SALESORDERS_NOT_PAID", exception.ErrorCode);
            Assert.AreEqual(DeliveryExceptionType.Generic, exception.Type);
            // The catalogue text already ends with a period and the format adds another, hence the
            // ".." at the end.
            Assert.AreEqual("Type: Generic. Details: One or more order IDs in the request are is not paid. Please verify all order IDs and try again..", exception.Message);
            Assert.AreSame(inner, exception.InnerException);
        }

        [Test]
        public void CodeWithoutCatalogueEntry_GetsTheDefaultMessage()
        {
            var exception = new DeliverySuppliersInvalidException();

            Assert.AreEqual("SUPPLIERS_INVALID", exception.ErrorCode);
            // SUPPLIERS_INVALID has no catalogue entry, so the default text appears, still with
            // the Generic type.
            Assert.AreEqual("Type: Generic. Details: The supplier parameter caused an error..", exception.Message);
        }

        [Test]
        public void ShippingException_IsAlwaysAValidationException()
        {
            var fromCatalogue = new DeliveryShippingKeysMissingException();
            var ownMessage = new DeliveryShippingKeysMissingException("kein Versandschlüssel");

            Assert.AreEqual(DeliveryExceptionType.ValidationException, fromCatalogue.Type);
            Assert.AreEqual("Type: ValidationException. Details: One or more packages are missing a shipping key..", fromCatalogue.Message);
            // A caller's own message replaces the catalogue text but keeps the code and the type.
            // It ends in a single period because that text has none of its own.
            Assert.AreEqual("Type: ValidationException. Details: kein Versandschlüssel.", ownMessage.Message);
            Assert.AreEqual("SHIPPING_KEYS_MISSING", ownMessage.ErrorCode);
        }
    }
}
