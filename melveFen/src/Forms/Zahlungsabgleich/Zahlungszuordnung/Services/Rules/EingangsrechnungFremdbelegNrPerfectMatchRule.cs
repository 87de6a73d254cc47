namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
///  Löst ein absolute sicheren Vorgeschlag aus,
///  wenn die Fremdbelegenummer im Verwendungszweck des Bankumsatzes gefunden wird.
/// </summary>
internal sealed class EingangsrechnungFremdbelegNrPerfectMatchRule : FixedIdentificationScoreRuleBase
{
    public EingangsrechnungFremdbelegNrPerfectMatchRule(ISchwellenwert schwellenwert)
        : base(
            nameof(EingangsrechnungFremdbelegNrPerfectMatchRule),
            schwellenwert.Scoring.VorgangPerfectMatchScore)
    {
    }

    /// <summary>
    /// Only supplier-invoice items qualify. Only outgoing bookings qualify, since the open amount
    /// must be negative. The external document number must appear as a whole word in the normalised
    /// purpose text.
    /// </summary>
    protected override bool Matches(IOffenerUmsatz umsatz, IOffenerPosten posten) => posten is IOffenerPostenEingangsrechnung postenEingangsrechnung
           && umsatz.BetragOffen < 0.0M
           && umsatz.NormalisierterVerwendungszweck.Text.ContainsWord(postenEingangsrechnung.FremdbelegNr);
}
