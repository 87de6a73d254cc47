/*
 * Message-carrying exception for Retoure access-right failures; its parameterless constructor is
 * private.
 */
using System;

namespace melveFen.Classes.Retouren.Business;

public class RetoureAccessRightException : Exception
{
    public RetoureAccessRightException(string message)
        : base(message) { }

    private RetoureAccessRightException() { }
}
