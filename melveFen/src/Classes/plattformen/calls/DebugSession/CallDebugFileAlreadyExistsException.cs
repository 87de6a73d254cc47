/*
 * Exception whose message names a file that already exists; the type is marked obsolete.
 */
using System;

namespace melveFen.Classes.plattformen.calls.DebugSession
{
    [Obsolete]
    public class CallDebugFileAlreadyExistsException : Exception
    {
        public CallDebugFileAlreadyExistsException(string file)
            : base($"[CallDebug] File already exists: {file}")
        {
        }
    }
}
