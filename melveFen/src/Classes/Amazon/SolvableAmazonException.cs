/*
 * An exception type for the Amazon area. Each constructor passes a title, a description and,
 * optionally, a help link and an inner exception unchanged to SolvableException.
 */
using System;
using CYLATRO.Shared.Exceptions;

namespace melveFen.Classes.Amazon;

public class SolvableAmazonException : SolvableException
{
    public SolvableAmazonException(string cTitle, string cDescription)
        : base(cTitle, cDescription)
    {
    }

    public SolvableAmazonException(string cTitle, string cDescription, Exception innerException)
        : base(cTitle, cDescription, innerException)
    {
    }

    public SolvableAmazonException(string cTitle, string cDescription, string cHelpLink)
        : base(cTitle, cDescription, cHelpLink)
    {
    }

    public SolvableAmazonException(string cTitle, string cDescription, string cHelpLink, Exception innerException)
        : base(cTitle, cDescription, cHelpLink, innerException)
    {
    }
}
