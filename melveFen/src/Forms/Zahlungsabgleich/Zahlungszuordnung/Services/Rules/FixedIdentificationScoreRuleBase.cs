namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// A rule that adds one fixed identification score when the transaction and the item match.
/// </summary>
internal abstract class FixedIdentificationScoreRuleBase : IRule
{
    private readonly string _description;
    private readonly double _value;

    protected FixedIdentificationScoreRuleBase(string description, double value)
    {
        _description = description;
        _value = value;
    }

    public void ApplyToScoring(IOffenerUmsatz umsatz, IPostenScoring scoring)
    {
        if (Matches(umsatz, scoring.Posten))
        {
            scoring.AddScore(ScoreFactory.CreateIdentificationScore(_description, _value));
        }
    }

    protected abstract bool Matches(IOffenerUmsatz umsatz, IOffenerPosten posten);

    /// <summary>True when the number is set and the transaction's normalised purpose text holds it.</summary>
    protected static bool ImVerwendungszweck(IOffenerUmsatz umsatz, NormalizedString nummer)
    {
        return !nummer.IsEmpty && umsatz.NormalisierterVerwendungszweck.TextUpper.Contains(nummer.TextUpper);
    }
}
