/*
 * Exception for an invalid outgoing payment, with message, inner-exception and serialization
 * constructors.
 */
using System;
using System.Runtime.Serialization;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang
{
	public class InvalidZahlungsausgangException : Exception
	{
		public InvalidZahlungsausgangException(string message) : base(message)
		{
		}

		public InvalidZahlungsausgangException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Serialization constructor, rebuilding the exception from SerializationInfo.
		/// </summary>
		protected InvalidZahlungsausgangException(SerializationInfo info, StreamingContext context) : base(
			info,
			context
		)
		{
		}
	}
}
