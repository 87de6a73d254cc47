/*
 * Defines an obsolete exception type that adds no members to Exception. Its four constructors pass
 * their message, inner exception or serialization data straight to the base class, so it behaves
 * like a plain Exception and differs only in its type.
 */
using System;

namespace melveFen.Classes.Ausgabe.Mailen
{
    [Obsolete]
    public class MailKindelementException : Exception
    {
        public MailKindelementException()
        {
        }

        public MailKindelementException(string message)
            : base(message)
        {
        }

        public MailKindelementException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// This protected constructor lets the base class rebuild the exception's state from
        /// serialized data.
        /// </summary>
        protected MailKindelementException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
