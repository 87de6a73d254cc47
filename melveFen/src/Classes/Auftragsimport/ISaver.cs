namespace melveFen.Classes.Auftragsimport;

/// <summary>
/// A part of the order import that looks countries up by ISO code through the shared check of
/// <see cref="SaverExtensions"/>: the savers of the order and its addresses, and the importers.
/// </summary>
internal interface ISaver
{
}
