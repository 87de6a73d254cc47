/*
 * Defines a plain FinTS exception for faulty processing. Unlike FinTSErrorException, it takes no
 * contact, so it adds no bank details to Data. Each constructor only forwards its arguments to
 * Exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS.Models
{
    /// <summary>
    /// Ein auf FinTS Spezialisierter Fehler bei fehlerhafter Bearbeitung. Übergibt nur die Argumente.
    /// </summary>
    public class FinTSInvalidOperationException : Exception
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinTSInvalidOperationException()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinTSInvalidOperationException(string message) : base(message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinTSInvalidOperationException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// The serialization constructor restores the message and inner exception through the base
        /// Exception, with nothing added here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected FinTSInvalidOperationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
