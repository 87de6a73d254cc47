/*
 * Declares an internal class with no members, state or behavior.
 */
namespace melveFen.Classes.Amazon.VCSSelfInvoice
{
    internal class RechnungskorrekturFixingService
    {
    }
}
