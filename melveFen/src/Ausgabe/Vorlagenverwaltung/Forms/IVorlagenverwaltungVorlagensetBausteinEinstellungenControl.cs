
/*
 * Contract for a template-set control that manages building blocks, exposing edit, add and delete
 * as element actions, each with its own argument type so handlers get data matching the operation.
 */
namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

using talteNor.Actions;
using talteNor.Controls.BaseControls;

internal interface IVorlagenverwaltungVorlagensetBausteinEinstellungenControl
{
    IElementAction<VorlagenverwaltungBausteinActionEditElementArgs> ActionEdit { get; }
    
    IElementAction<VorlagenverwaltungBausteinActionAddElementArgs  > ActionAdd  { get; }
    
    IElementAction<VorlagenverwaltungBausteinActionArgs            > ActionDelete { get; }
}
