/*
 * Exception that carries only a message about a return's status.
 */
using System;

namespace melveFen.Classes.Retouren
{
	public class RetoureStatusException : Exception
	{
		public RetoureStatusException(string message)
			: base(message)
		{ }
	}
}
