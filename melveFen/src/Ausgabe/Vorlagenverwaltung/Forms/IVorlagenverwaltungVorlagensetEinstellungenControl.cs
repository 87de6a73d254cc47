
/*
 * Declares which element kinds a template-set edit can target and the contract for the settings
 * control that exposes add, import, delete, edit, edit-select and export as typed element actions.
 */
namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

using talteNor.Actions;
using talteNor.Controls.BaseControls;

/// <summary>
/// Element kinds an edit can address: the output channels such as printing, labels, fax, saving,
/// mail and export, plus binary, building-block and ZUGFeRD entries.
/// </summary>
internal enum VorlagenverwaltungActionEditElementType
{
    Drucken,
    Etikett,
    Faxen,
    Speichern,
    Mailen,
    Exportieren,
    Binär,
    Baustein,
    ZUGFeRD
}

internal interface IVorlagenverwaltungVorlagensetEinstellungenControl
{
    IElementAction<VorlagenverwaltungActionAddElementArgs   > ActionAdd    { get; }
    
    IElementAction<VorlagenverwaltungActionImportElementArgs> ActionImport { get; }
    
    /// <summary>
    /// Delete and export take the base argument type, so they carry no element-specific data.
    /// </summary>
    IElementAction<VorlagenverwaltungActionArgs             > ActionDelete { get; }
    
    IElementAction<VorlagenverwaltungActionEditElementArgs  > ActionEdit { get; }
    
    /// <summary>
    /// Shares its argument type with ActionEdit, so handlers for both receive the same edit data.
    /// </summary>
    IElementAction<VorlagenverwaltungActionEditElementArgs  > ActionEditSelect { get; }
    
    IElementAction<VorlagenverwaltungActionArgs             > ActionExport { get; }
    
}
