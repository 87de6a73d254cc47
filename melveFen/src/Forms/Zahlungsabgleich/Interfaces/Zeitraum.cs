/*
 * Immutable start and end times, stored as passed, for code that takes an IZeitraum.
 */
namespace melveFen.Forms.Zahlungsabgleich.Interfaces;

internal class Zeitraum : IZeitraum
{
    public Zeitraum(DateTime start, DateTime ende)
    {
        Start = start;
        Ende = ende;
    }

    public DateTime Start { get; }
    public DateTime Ende { get; }
}
