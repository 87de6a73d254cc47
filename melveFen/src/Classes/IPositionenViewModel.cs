/*
 * Article view model for positions that also exposes the owning order key.
 */
namespace melveFen.Classes;

using melveFen.Forms.Verkaufsverwaltung;

public interface IPositionenViewModel : IArtikel
{
    int kAuftrag { get; }
}
