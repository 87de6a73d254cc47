
/*
 * Lifecycle states of a template's validation: not yet checked, check in progress, passed, or
 * failed.
 */
namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

internal enum VorlagenverwaltungVorlageValidationStatus
{
    NotValidated,
    ValidationRunning,
    ValidationSuccess,
    ValidationError
}
