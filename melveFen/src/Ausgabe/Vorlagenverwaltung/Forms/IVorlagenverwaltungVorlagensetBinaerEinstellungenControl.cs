
/*
 * Contract for a template-set control that manages binary entries, offering edit, add and delete
 * as element actions typed by binary-specific argument classes.
 */
namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

using talteNor.Actions;
using talteNor.Controls.BaseControls;

internal interface IVorlagenverwaltungVorlagensetBinaerEinstellungenControl
{
    IElementAction<VorlagenverwaltungBinaerActionEditElementArgs> ActionEdit { get; }
    
    IElementAction<VorlagenverwaltungBinaerActionAddElementArgs  > ActionAdd  { get; }
    
    IElementAction<VorlagenverwaltungBinaerActionArgs            > ActionDelete { get; }
}
