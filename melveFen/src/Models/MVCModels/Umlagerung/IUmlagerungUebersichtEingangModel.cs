/*
 * Eingang side of the overview model: it adds the selected Umlagerung and Lieferantenbestellung
 * ids, a Wareneingang call, a close call keyed by Umlagerung, and a string dialog action.
 */
using System.ComponentModel;
using talteNor.Actions;

namespace melveFen.Models.MVCModels.Umlagerung;

internal interface IUmlagerungUebersichtEingangModel : IUmlagerungUebersichtModel, INotifyPropertyChanged
{
    void Wareneingang();
    cylatroAction<string> ActionRequestWareneingangDialog { get; }
    int CurrentSelectedUmlagerungId { get;  }
    void AbschließenUmlagerung(int kUmlagerung);
    int CurrentSelectedLieferantenBestellungId { get; }
}
