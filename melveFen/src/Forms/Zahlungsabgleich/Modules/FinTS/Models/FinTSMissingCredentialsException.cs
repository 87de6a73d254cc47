/*
 * Exception type for missing FinTS credentials, offering message, inner-exception and
 * serialization constructors and carrying no state of its own.
 */
using System;
using System.Runtime.Serialization;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS.Models
{
	public class FinTSMissingCredentialsException : Exception
	{
        #region Konstruktoren

        public FinTSMissingCredentialsException(string message) : base(message)
		{
		}

		public FinTSMissingCredentialsException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected FinTSMissingCredentialsException(SerializationInfo info, StreamingContext context) : base(info,
		    context)
		{
		}

        #endregion
	}
}
