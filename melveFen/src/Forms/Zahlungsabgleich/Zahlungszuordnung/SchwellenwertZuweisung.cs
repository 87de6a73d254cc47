/*
 * Automatic-assignment thresholds: relevance and name at 0.5, EbayUserId at 0.8, and both lazy
 * matches at zero.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

public class SchwellenwertZuweisung : ISchwellenwert
{
    public double PostenScoringMinRelevantValue => 0.5;

    public double Name => 0.5;

    public double EbayUserId => 0.8;

    public double NameLazyMatch => 0;

    public double ShippingAddressNameLazyMatch => 0;

    public IScoring Scoring { get; } = new ScoringZuweisung();
}
