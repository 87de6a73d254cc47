/*
 * Exception type deriving from System.Exception, with the three usual constructors: none, a
 * message, or a message plus inner exception, each passed unchanged to the base.
 */
using System.Runtime.CompilerServices;

namespace melveFen.Classes.Versand.SendungsdatenImport.Worker.Exceptions
{
	class CancelException : System.Exception
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CancelException()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CancelException(System.String message) : base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CancelException(System.String message, System.Exception innerException) : base(message, innerException)
		{
		}

	}
}
