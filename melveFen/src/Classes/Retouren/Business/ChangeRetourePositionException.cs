/*
 * Message-only exception type; the Obsolete attribute flags every remaining use.
 */
using System;

namespace melveFen.Classes.Retouren.Business;

[Obsolete]
public class ChangeRetourePositionException : Exception
{
    public ChangeRetourePositionException(string message)
        : base(message) { }
}
