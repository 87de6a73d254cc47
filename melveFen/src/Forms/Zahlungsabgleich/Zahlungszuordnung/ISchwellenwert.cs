namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

/// <summary>
/// Lower limits that decide when a score or a single criterion counts as a match.
/// </summary>
public interface ISchwellenwert
{
    /// <summary>
    /// The score weights are reached through the thresholds, so one object supplies both the
    /// weights and the limits they are compared against.
    /// </summary>
    IScoring Scoring { get; }

    /// <summary>
    /// Minimum fuer die Uebereinstimmung mit einem Kundennamen.
    /// </summary>
    double Name { get; }

    /// <summary>
    /// Untergrenze ab der eine Scoringsumme als Uebereinstimmung bewertet wird.
    /// </summary>
    double PostenScoringMinRelevantValue { get; }

    /// <summary>
    /// Minimum fuer die Uebereinstimmung mit einer Ebay-ID.
    /// </summary>
    double EbayUserId { get; }

    /// <summary>
    /// Minimum fuer die lockere Uebereinstimmung mit einem Kundennamen.
    /// </summary>
    double NameLazyMatch { get; }

    /// <summary>
    /// Minimum fuer die lockere Uebereinstimmung mit der in der Bestellung angegebenen Lieferadresse.
    /// </summary>
    double ShippingAddressNameLazyMatch { get; }
}
