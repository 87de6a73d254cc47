/*
 * Plain Exception subclass built like EncryptionException: the parameterless form passes an empty
 * message instead of the runtime default, and the protected constructor rebuilds instances on
 * deserialization.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace melveFen.Classes.Encryption.Exceptions
{
	public class UserKeyException : Exception
	{
		public UserKeyException() : this(string.Empty)
		{
		}

		public UserKeyException(string message) : base(message)
		{
		}

		public UserKeyException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected UserKeyException([NotNull] SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
