/*
 * Exposes four read-only double scores, one each for perfect, additional, lazy and additional-lazy
 * matches.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

public interface IScoring
{
    double VorgangPerfectMatchScore { get; }

    double VorgangAdditionalMatchScore { get; }

    double VorgangLazyMatchScore { get; }

    double VorgangAdditionalLazyMatchScore { get; }
}
