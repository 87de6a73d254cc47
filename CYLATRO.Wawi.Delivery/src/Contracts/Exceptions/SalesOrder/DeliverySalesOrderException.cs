/*
 * Error catalog for sales-order validation: six public code constants, a private fallback message,
 * and a static dictionary keyed by those codes. Each of the six leaf sales-order exceptions passes
 * exactly one code to this class's constructor. The dictionary is filled through the Add calls of
 * the collection initializer, so a repeated key would throw when the type initializes.
 */
using System.Collections.Generic;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SalesOrder;

public partial class DeliverySalesOrderException : DeliveryException
{
    public const string SalesOrdersRequired = "SALESORDERS_REQUIRED";

    public const string SalesOrdersLimitExceeded = "SALESORDERS_LIMIT_EXCEEDED";

    public const string SalesOrdersDoNotExist = "SALESORDERS_DO_NOT_EXIST";

    public const string SalesOrdersCanceled = "SALESORDERS_CANCELED";

    public const string SalesOrdersSent = "SALESORDERS_SENT";

    public const string SalesOrdersNotPaid = "SALESORDERS_NOT_PAID";

    private const string DefaultErrorMessage = "The salesorders parameter caused an error.";

    /// <summary>
    /// The figure 1000 appears only inside the limit message text. Nothing in this file ties it to
    /// a numeric check, so the text must be edited by hand if the cap changes.
    /// </summary>
    public static readonly Dictionary<string, string> ErrorMessages = new Dictionary<string, string>
    {
        {
            SalesOrdersRequired,
            "Order IDs collection cannot be empty."
        },
        {
            SalesOrdersLimitExceeded,
            "The number of orders cannot exceed 1000. Please verify the order IDs and try again."
        },
        {
            SalesOrdersDoNotExist,
            "One or more order IDs in the request do not exist in the system or has the wrong type. Please verify all order IDs and try again."
        },
        {
            SalesOrdersCanceled,
            "One or more order IDs in the request are cancelled or held back. Please verify all order IDs and try again."
        },
        {
            SalesOrdersSent,
            "One or more order IDs in the request are already send. Please verify all order IDs and try again."
        },
        {
            SalesOrdersNotPaid,
            "One or more order IDs in the request are is not paid. Please verify all order IDs and try again."
        },
    };
}
