/*
 * Declares an empty, sealed settings class for XML SEPA accounts.
 */
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Xml;

internal sealed class XmlAccountSettings
{
}
