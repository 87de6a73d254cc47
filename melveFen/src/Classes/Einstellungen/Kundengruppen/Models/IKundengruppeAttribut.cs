/*
 * Named value attached to a customer group by internal group number, with its own internal number.
 */
namespace melveFen.Classes.Einstellungen.Kundengruppen.Models;

internal interface IKundengruppeAttribut
{
    string Bezeichnung { get; set; }
    
    int InterneNummer { get; set; }

    int InterneKundengruppennummer { get; set; }

    string Wert { get; set; }
}
