/*
 * Two factories pair each scoring mode with its thresholds. Each one creates its scoring type and
 * exposes the same static threshold instance that those scorings use.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

internal class PostenScoringServiceVorschlag : IPostenScoringService
{
    public ISchwellenwert Schwellenwert => PostenScoringVorschlag.Schwellenwert;

    public IPostenScoring CreatePostenScoring(IOffenerPosten posten)
    {
        return new PostenScoringVorschlag(posten);
    }
}

internal class PostenScoringServiceZuordnung : IPostenScoringService
{
    public ISchwellenwert Schwellenwert => PostenScoringZuweisung.Schwellenwert;

    public IPostenScoring CreatePostenScoring(IOffenerPosten posten)
    {
        return new PostenScoringZuweisung(posten);
    }
}
