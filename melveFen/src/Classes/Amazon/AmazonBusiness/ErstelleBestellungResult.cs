using System;

namespace melveFen.Classes.Amazon.AmazonBusiness
{
    /// <summary>
    /// The result of taking over an Amazon order (in no file of the first commit; what <see cref="AmazonBusinessService"/>
    /// returns and the orders list reads): how it ended, the exception that stopped it, and further information for the
    /// message (the delivery country whose currency is missing, the tax error's description).
    /// </summary>
    public class ErstelleBestellungResult
    {
        public ErstelleBestellungResult(AmazonBestelluebernahmeResult result, Exception exception)
        {
            Result = result;
            Exception = exception;
        }

        public AmazonBestelluebernahmeResult Result { get; }

        public Exception Exception { get; }

        public string FurtherInformation { get; set; }
    }
}
