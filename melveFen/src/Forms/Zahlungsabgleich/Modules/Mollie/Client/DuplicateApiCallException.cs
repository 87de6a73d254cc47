/*
 * An exception type that hands its title and description to SolvableException's constructor.
 */
using CYLATRO.Shared.Exceptions;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.Client;

internal class DuplicateApiCallException(string title, string description) : SolvableException(title, description);
