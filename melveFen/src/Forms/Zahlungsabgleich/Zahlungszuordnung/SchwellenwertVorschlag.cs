/*
 * Suggestion thresholds: relevance and name at 0.3, EbayUserId at 0.8, and both lazy matches at
 * zero.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

public class SchwellenwertVorschlag : ISchwellenwert
{
    public double PostenScoringMinRelevantValue => 0.3;

    public double Name => 0.3;

    public double EbayUserId => 0.8;

    public double NameLazyMatch => 0;

    public double ShippingAddressNameLazyMatch => 0;

    public IScoring Scoring { get; } = new ScoringVorschlag();
}
