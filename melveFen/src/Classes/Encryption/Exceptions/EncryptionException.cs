/*
 * Plain Exception subclass whose parameterless constructor passes an empty message, so Message is
 * empty rather than the runtime default; the protected constructor rebuilds instances on
 * deserialization.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace melveFen.Classes.Encryption.Exceptions
{
	public class EncryptionException : Exception
	{
		public EncryptionException() : this(string.Empty)
		{
		}

		public EncryptionException(string message) : base(message)
		{
		}

		public EncryptionException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected EncryptionException([NotNull] SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
