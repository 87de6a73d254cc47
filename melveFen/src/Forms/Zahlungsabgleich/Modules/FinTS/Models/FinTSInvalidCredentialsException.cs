/*
 * Defines an exception for rejected passwords or user data. It derives from FinTSErrorException,
 * so every instance built from a contact carries the same bank diagnostics in Data as its base.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Galvira.FinTS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS.Models
{
    /// <summary>
    /// Ein auf FinTS Spezialisierter Fehler bei fehlerhaften Passwörtern // Benutzerdaten.
    /// </summary>
    public class FinTSInvalidCredentialsException : FinTSErrorException
    {
        /// <summary>
        /// A null contact does not break construction: the base InitData fails on its first
        /// property access, swallows the error, and leaves Data empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinTSInvalidCredentialsException(FinContact finContact, string message) : base(finContact, message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinTSInvalidCredentialsException(FinContact finContact, string message, Exception innerException) : base(finContact, message, innerException)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected FinTSInvalidCredentialsException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
