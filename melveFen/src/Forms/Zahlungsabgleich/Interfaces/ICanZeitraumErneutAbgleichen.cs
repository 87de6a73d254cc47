namespace melveFen.Forms.Zahlungsabgleich.Interfaces;

/// <summary>
/// An account that can match a period the user picks once more; the payment matching window's "Abgleichen" menu offers
/// it the period dialog beside the standard run.
/// </summary>
public interface ICanZeitraumErneutAbgleichen
{
}
