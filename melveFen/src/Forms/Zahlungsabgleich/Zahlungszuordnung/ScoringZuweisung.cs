/*
 * Supplies fixed IScoring weights: a full match scores above a lazy one, and each has a smaller
 * additional bonus.
 */
using CYLATRO.Common.Scoring;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

public class ScoringZuweisung : IScoring
{
    public double VorgangPerfectMatchScore { get; } = 2.0;

    public double VorgangAdditionalMatchScore { get; } = 0.75;

    public double VorgangLazyMatchScore { get; } = 1.75;

    public double VorgangAdditionalLazyMatchScore { get; } = 0.5;
}
