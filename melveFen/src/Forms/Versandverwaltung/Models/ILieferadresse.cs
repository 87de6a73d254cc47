namespace melveFen.Forms.Versandverwaltung.Models;

/// <summary>
/// A list's row that shows a delivery address in its Lieferadresse… columns (cancellations, subscriptions, tracking
/// parcels, SCX orders). No file of the first commit reads a member through it.
/// </summary>
public interface ILieferadresse
{
}
