/*
 * User-solvable error whose title and description both come from the caller.
 */
using CYLATRO.Shared.Exceptions;
using System;

namespace melveFen.Forms.Zahlungsabgleich.Exceptions;

[Serializable]
public class InvalidConfigurationException : SolvableException
{
    public InvalidConfigurationException(string title, string description)
        : base(title, description)
    { }

}
