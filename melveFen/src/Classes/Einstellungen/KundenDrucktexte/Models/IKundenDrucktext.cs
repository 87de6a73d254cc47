/*
 * Customer print-text header: a name, an internal number, and a read-only list-view flag for
 * whether all languages are set.
 */
namespace melveFen.Classes.Einstellungen.KundenDrucktexte.Models;
using Resources;

internal interface IKundenDrucktext
{
    bool AlleSprachenGesetztListView { get; }

    string Bezeichnung { get; set; }

    int InterneKundenDrucktextNummer { get; set; }

}
