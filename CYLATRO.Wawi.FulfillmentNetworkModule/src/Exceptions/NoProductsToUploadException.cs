/*
 * Exception with a fixed message, thrown when no products remain to upload.
 */
using System;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Exceptions
{
    public class NoProductsToUploadException : Exception
    {
        public NoProductsToUploadException() : base("No more products to upload")
        {
        }
    }
}
