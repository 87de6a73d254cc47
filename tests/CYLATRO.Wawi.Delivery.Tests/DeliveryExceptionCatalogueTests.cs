using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Delivery.Contracts.Exceptions;
using CYLATRO.Wawi.Delivery.Contracts.Exceptions.Package;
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
            Assert.AreEqual("Type: Generic. Details: One or more order IDs in the request are is not paid. Please verify all order IDs and try again..", exception.Message);
            Assert.AreSame(inner, exception.InnerException);
        }

        [Test]
        public void CodeWithoutCatalogueEntry_GetsTheDefaultMessage()
        {
            var exception = new DeliverySuppliersInvalidException();

            Assert.AreEqual("SUPPLIERS_INVALID", exception.ErrorCode);
            Assert.AreEqual("Type: Generic. Details: The supplier parameter caused an error..", exception.Message);
        }

        [Test]
        public void ShippingException_IsAlwaysAValidationException()
        {
            var fromCatalogue = new DeliveryShippingKeysMissingException();
            var ownMessage = new DeliveryShippingKeysMissingException("kein Versandschlüssel");

            Assert.AreEqual(DeliveryExceptionType.ValidationException, fromCatalogue.Type);
            Assert.AreEqual("Type: ValidationException. Details: One or more packages are missing a shipping key..", fromCatalogue.Message);
            Assert.AreEqual("Type: ValidationException. Details: kein Versandschlüssel.", ownMessage.Message);
            Assert.AreEqual("SHIPPING_KEYS_MISSING", ownMessage.ErrorCode);
        }

        [Test]
        public void PackageExceptions_NameThePackageInvariantly()
        {
            var shipped = new PackageAlreadyShippedException(new VersandKey(12), new DateTime(2024, 3, 1, 14, 5, 0));
            var notFound = new PackageNotFoundException(new VersandKey(12));

            StringAssert.StartsWith("The package with the ID 12 has already been shipped on 2024-03-01 14:05:00.", shipped.Message);
            Assert.AreEqual("No package with the ID 12 was found.", notFound.Message);
        }

        [Test]
        public void PackageExceptions_WithoutKey_ThrowArgumentNull()
        {
            Assert.Throws<ArgumentNullException>(() => new PackageAlreadyShippedException(null, DateTime.Now));
            Assert.Throws<ArgumentNullException>(() => new PackageNotFoundException(null));
        }
    }
}
