/*
 * Defines exceptions for an empty token, unknown suppliers, warehouses and orders, invalid
 * fulfillment products, orders already in progress, and bad version or auth input. Most fix their
 * message in the constructor, so callers supply at most an id or an inner exception;
 * OrderNotFoundException instead takes its whole message from the caller.
 */
using System;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Exceptions
{
    public class EmptyApiTokenException : Exception
    {
        public EmptyApiTokenException()
            : base("Api token cannot be empty")
        { }
    }

    public class SupplierNotFoundException : Exception
    {
        /// <summary>
        /// The argument is interpolated verbatim into the German message, so a null userId leaves
        /// an empty gap in the text.
        /// </summary>
        public SupplierNotFoundException(string userId) :
            base($"Der Fulfillment-Lieferant mit der Id {userId} konnte nicht gefunden werden.")
        { }
    }

    public class WarehouseNotFoundException : Exception
    {
        public WarehouseNotFoundException(string jfwid) :
            base($"Das Warenlager mit der CYLATRO-Fulfillment-Warehouse-Id {jfwid} konnte nicht gefunden werden.")
        { }
    }

    public class NoValidFulfillmentProductException : Exception
    {
        public enum ExceptionType
        {
            NoWMSProduct,
            ProductsNotFound,
            NoStockProduct,
            SubItemCouldNotUpload
        }

        /// <summary>
        /// No message reaches the base constructor, so Message is the default exception text, and
        /// handlers must read Type to tell the four cases apart.
        /// </summary>
        public NoValidFulfillmentProductException(ExceptionType exceptionType)
        {
            Type = exceptionType;
        }

        public ExceptionType Type { get; set; }
    }

    public class OrderNotFoundException : Exception
    {
        public OrderNotFoundException(string message) : base(message)
        { }
    }

    public class OrderInProgressException : Exception
    {
        public OrderInProgressException() :
            base("Die Bestellung ist bereits in Bearbeitung oder abgeschlossen")
        { }
    }

    public class NoWawiVersionException : Exception
    {
        public NoWawiVersionException(Exception innerException) :
            base("Die übergebene WawiVersion ist nicht korrekt", innerException)
        { }
    }

    public class NoAuthKeyException : Exception
    {
        public NoAuthKeyException(Exception innerException) :
            base("Es wurde kein gültiger Authentifizierungsschlüssel übergeben", innerException)
        { }
    }
}
