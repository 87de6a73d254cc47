/*
 * A rule updates the given IPostenScoring from an IOffenerUmsatz and returns nothing.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

internal interface IRule
{
    void ApplyToScoring(IOffenerUmsatz umsatz,  IPostenScoring scoring);
}
