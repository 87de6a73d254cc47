/*
 * Returns ISteuervalidierungMeldung items as a list, optionally on a caller-supplied database
 * connection.
 */
using CYLATRO.Database;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.Steuervalidierung;

public interface ISteuervalidierungService
{
    IList<ISteuervalidierungMeldung> GetMeldungen(IDatabaseConnection? connection = null);
}
