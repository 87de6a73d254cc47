/*
 * A time span given by a start and an end timestamp.
 */
namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    internal interface IZeitraum
    {
        DateTime Start { get; }
        DateTime Ende { get; }
    }
}
