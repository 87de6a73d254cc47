namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

/// <summary>
/// One rule's contribution to the score of an open item.
/// </summary>
internal interface IScore
{
    ScoreMode Mode { get; }

    double Value { get; }

    string Description { get; }

    string Zuweisungsinfo { get; }
}
