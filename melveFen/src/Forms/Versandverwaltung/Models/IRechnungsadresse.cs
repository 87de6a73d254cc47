namespace melveFen.Forms.Versandverwaltung.Models;

/// <summary>
/// A list's row that shows a billing address in its Rechnungsadresse… columns (cancellations, subscriptions, tracking
/// parcels, SCX orders). No file of the first commit reads a member through it.
/// </summary>
public interface IRechnungsadresse
{
}
