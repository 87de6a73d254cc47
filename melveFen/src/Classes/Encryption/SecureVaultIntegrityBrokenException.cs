/*
 * Plain Exception subclass; unlike the other exception types here, its parameterless constructor
 * does not pass an empty message, so Message falls back to the runtime's default text.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace melveFen.Classes.Encryption
{
	public class SecureVaultIntegrityBrokenException : Exception
	{
		public SecureVaultIntegrityBrokenException()
		{
		}

		public SecureVaultIntegrityBrokenException(string message) : base(message)
		{
		}

		public SecureVaultIntegrityBrokenException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected SecureVaultIntegrityBrokenException([NotNull] SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
