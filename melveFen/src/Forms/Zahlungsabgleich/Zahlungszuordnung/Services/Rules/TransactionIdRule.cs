namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <inheritdoc />
internal sealed class TransactionIdRule : IRule
{
    private readonly ISchwellenwert _schwellenwert;

    public TransactionIdRule(ISchwellenwert schwellenwert)
    {
        _schwellenwert = schwellenwert;
    }
    
    /// <summary>
    /// Only payment items are considered; any other item is left unscored. A matching, non-empty
    /// transaction ID adds the identification score. An empty item ID never counts as a match, even
    /// when the turnover's ID is also empty.
    /// </summary>
    public void ApplyToScoring(IOffenerUmsatz umsatz, IPostenScoring scoring)
    {
        if (scoring.Posten is not IOffenerPostenZahlung posten)
            return;
        if (!string.IsNullOrEmpty(posten.TransactionId) && string.Equals(umsatz.TransaktionId, posten.TransactionId))
        {
            // if TransactionId matches Zahlungsposten posten should clearly be the potential winner
            scoring.AddScore(ScoreFactory.CreateIdentificationScore(nameof(TransactionIdRule), _schwellenwert.Scoring.VorgangPerfectMatchScore));
        }
        // does banking account handle transaction ids?
        // does banking account handle this specific transaction id?
        // if not it's a strong blacklist
        else if (umsatz.ZahlungsabgleichKonto != null && !umsatz.ZahlungsabgleichKonto.CanHandleTransactionId(posten.TransactionId))
        {
            // When the account cannot handle the item's transaction ID, the candidate is
            // blacklisted outright, which rules it out. Turnovers without an account are left
            // unscored here.
            scoring.AddScore(ScoreFactory.CreateBlacklistScore($"{nameof(TransactionIdRule)} - mismatch"));
        }
    }
}
