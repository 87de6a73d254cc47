namespace melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.API
{
    using System;
    using System.Runtime.Serialization;

    /// <seealso cref="System.Exception" />
    public sealed class InvalidSettlementEntryException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidSettlementEntryException"/> class.
        /// </summary>
        /// <param name="info">The information that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        public InvalidSettlementEntryException(SerializationInfo info, StreamingContext context)
                : base(info, context)
        {
        }
    }
}
