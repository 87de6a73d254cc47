/*
 * Distinguishes two sales document kinds: Auftrag is 0 and Angebot is 1.
 */
namespace melveFen.Forms.Verkaufsverwaltung.Service.Model
{
    public enum AuftragsTyp
    {
        Auftrag, 
        
        Angebot
    }
}
