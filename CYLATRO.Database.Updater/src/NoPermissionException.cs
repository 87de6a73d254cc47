/*
 * Exception for missing permissions, derived from SolvableException. Each constructor passes its
 * title, description and optional help link and inner exception straight to the matching base
 * constructor and adds no state of its own.
 */
namespace CYLATRO.Database.Updater;

using System;
using CYLATRO.Shared.Exceptions;

public class NoPermissionException : SolvableException
{
    public NoPermissionException( string cTitle, string cDescription )
        : base( cTitle, cDescription )
    {
    }

    public NoPermissionException( string cTitle, string cDescription, Exception innerException )
        : base( cTitle, cDescription, innerException )
    {
    }

    public NoPermissionException( string cTitle, string cDescription, string cHelpLink )
        : base( cTitle, cDescription, cHelpLink )
    {
    }

    public NoPermissionException( string cTitle, string cDescription, string cHelpLink, Exception innerException )
        : base( cTitle, cDescription, cHelpLink, innerException )
    {
    }
}
