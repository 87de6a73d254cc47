/*
 * Suggestion match values: perfect 2, lazy 1.75, additional 0.75, and additional lazy 0.5.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

public class ScoringVorschlag : IScoring
{
    public double VorgangPerfectMatchScore => 2;

    public double VorgangAdditionalMatchScore => 0.75;

    public double VorgangLazyMatchScore => 1.75;

    public double VorgangAdditionalLazyMatchScore => 0.5;
}
