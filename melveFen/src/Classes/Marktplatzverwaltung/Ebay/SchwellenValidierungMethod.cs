/*
 * Comparison used for threshold validation: greater, greater or equal, less, or less or equal.
 */
namespace melveFen.Classes.Marktplatzverwaltung.Ebay;


public enum SchwellenValidierungMethod
{
    Groesser, 
    GroesserGleich,
    Kleiner,
    KleinerGleich
}
