/*
 * Error catalog for supplier validation: three public code constants, a private fallback message,
 * and a static dictionary mapping codes to user-facing text. The leaf supplier exceptions each
 * pass one fixed code to this class's constructor. Const values are inlined into callers at
 * compile time, so a changed value needs a rebuild of those callers.
 */
using System.Collections.Generic;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Supplier;

public partial class DeliverySupplierException : DeliveryException
{
    public const string SuppliersDoNotExist = "SUPPLIER_DOES_NOT_EXIST";

    public const string SuppliersInvalidType = "SUPPLIERS_INVALID_TYPE";

    public const string SupplierInvalid = "SUPPLIERS_INVALID";

    private const string DefaultErrorMessage = "The supplier parameter caused an error.";

    public static readonly Dictionary<string, string> ErrorMessages = new Dictionary<string, string>
    {
        {
            SuppliersDoNotExist,
            "One or more supplier IDs in the request do not exist in the system or is inactive. Please verify all supplier IDs and try again."
        },
        {
            SuppliersInvalidType,
            "One or more supplier IDs in the request has an invalid type. Suppliers need to be drop shippers. Please verify all supplier IDs and try again."
        },
    };
}
