/*
 * Thrown by WriteSession when the target directory is missing; the message carries the path that
 * was checked.
 */
using System;

namespace melveFen.Classes.plattformen.calls.DebugSession
{
    public class CallDebugDirectoryNotExistsException : Exception
    {
        public CallDebugDirectoryNotExistsException(string path)
            : base($"[CallDebug] Path not exists: {path}")
        {
        }
    }
}
