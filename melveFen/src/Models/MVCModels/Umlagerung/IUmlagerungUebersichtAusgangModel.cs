/*
 * Extends the shared overview model for the Ausgang side with the selected Umlagerung and
 * Bestellung ids, delete and close calls, an FBA check, and a string action that requests the
 * Warenausgang dialog.
 */
using System.ComponentModel;
using talteNor.Actions;
using prireTec;

namespace melveFen.Models.MVCModels.Umlagerung;

internal interface IUmlagerungUebersichtAusgangModel : IUmlagerungUebersichtModel, INotifyPropertyChanged
{
    int CurrentSelectedUmlagerungId { get;}
    bool IsUmlagerungAufOffenerPickliste { get; }
    void DeleteUmlagerung();
    bool IsAngemeldeteFBAUmlagerung();
    cylatroAction<string> ActionRequestWarenausgangDialog { get; }
    void AbschließenUmlagerung(int kUmlagerung);

    int CurrentSelectedBestellungId { get; }
}
