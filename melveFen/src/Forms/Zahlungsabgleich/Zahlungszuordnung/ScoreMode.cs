/*
 * Three modes, Simple, Identification and Blacklist; Simple is the default zero value.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

internal enum ScoreMode
{
    Simple,

    Identification,

    Blacklist
}
