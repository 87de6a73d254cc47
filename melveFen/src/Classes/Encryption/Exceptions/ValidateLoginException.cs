/*
 * Defines the exception for failed login checks, with constructors that pass a title, a
 * description, an optional help link and an optional cause to SolvableException.
 */
using System;
using CYLATRO.Shared.Exceptions;

namespace melveFen.Classes.Encryption.Exceptions
{
	/// <summary>
	/// Raised when login validation fails; its four constructors forward unchanged to
	/// SolvableException.
	/// </summary>
	public class ValidateLoginException : SolvableException
	{
		/// <summary>
		/// Chains with empty strings, so the base never receives a null title or description.
		/// </summary>
		public ValidateLoginException() : this(string.Empty, string.Empty)
		{
		}

		public ValidateLoginException(string cTitle, string cDescription) : base(cTitle, cDescription)
		{
		}

		/// <summary>
		/// A bare null third argument is ambiguous between this overload and the help-link one;
		/// cast it to choose.
		/// </summary>
		public ValidateLoginException(string cTitle, string cDescription, Exception innerException) : base(cTitle, cDescription, innerException)
		{
		}

		public ValidateLoginException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription, cHelpLink)
		{
		}

		public ValidateLoginException(string cTitle, string cDescription, string cHelpLink, Exception innerException) : base(cTitle, cDescription, cHelpLink, innerException)
		{
		}
	}
}
