/*
 * Subclass of CancelException with the same three pass-through constructors, so any catch for
 * CancelException also catches it unless a catch for this type comes first.
 */
using System.Runtime.CompilerServices;

namespace melveFen.Classes.Versand.SendungsdatenImport.Worker.Exceptions
{
	class UserCancelException : CancelException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserCancelException()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserCancelException(System.String message) : base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserCancelException(System.String message, System.Exception innerException) : base(message, innerException)
		{
		}

	}
}
