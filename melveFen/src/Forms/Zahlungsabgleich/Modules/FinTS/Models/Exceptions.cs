/*
 * Declares two exception types for the FinTS module, one named for a required TAN and one for
 * required interaction. Each only forwards the usual message, inner exception and serialization
 * constructors to Exception and adds no data of its own.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS.Models {
    [Serializable]
    public class FinTSTANRequiredException : Exception
    {
        public FinTSTANRequiredException()
        {
        }

        public FinTSTANRequiredException(string message)
            : base(message)
        {
        }

        public FinTSTANRequiredException(string message,
            Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Serialization formatters call this to rebuild the exception. Together with the
        /// Serializable attribute, it lets the exception be restored after serialization.
        /// </summary>
        protected FinTSTANRequiredException([NotNull] SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }

    [Serializable]
    public class InteractionRequiredException : Exception
    {
        public InteractionRequiredException()
        {
        }

        public InteractionRequiredException(string message)
            : base(message)
        {
        }

        public InteractionRequiredException(string message,
            Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Same serialization constructor as the one on the TAN exception.
        /// </summary>
        protected InteractionRequiredException([NotNull] SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }
}
