/*
 * Modes of the transfer overview. The members have no explicit values, so each one is numbered by
 * its position from zero, which makes AusgehendeUmlagerungenAufPickliste equal to 13. Inserting or
 * reordering members changes the numbers of the members that follow.
 */
namespace melveFen.Models.MVCModels.Umlagerung;

public enum UmlagerungUebersichtMode
{
    AusgehendeUmlagerungenTeillieferbar,
    AusgehendeUmlagerungenKomplettLieferbar,
    AusgehendeUmlagerungenNichtLieferbar,
    AusgehendeUmlagerungenVersendet,
    AusgehendeUmlagerungenAlle,
    EingehendeUmlagerungenOffen,
    EingehendeUmlagerungenNichtversendet,
    EingehendeUmlagerungenTeilgeliefert,
    EingehendeUmlagerungenAbgeschlossen,
    StreckenlagerWare,
    Picklisten,
    EingehendeUmlagerungenAlle,
    CylatroFulfillmentLog,
    AusgehendeUmlagerungenAufPickliste
}
