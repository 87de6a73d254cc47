/*
 * Supplies an ISchwellenwert and creates an IPostenScoring for a given IOffenerPosten.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

internal interface IPostenScoringService
{
    ISchwellenwert Schwellenwert { get; }

    IPostenScoring CreatePostenScoring(IOffenerPosten posten);
}
