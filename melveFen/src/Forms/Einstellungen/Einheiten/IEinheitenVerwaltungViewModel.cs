/*
 * Contract for the unit management view model: it holds a selector and an editor view model for
 * both the Verkaufseinheiten and the Masseinheiten, each replaceable through a setter, plus a
 * single save entry point.
 */
using melveFen.Forms.Einstellungen.Einheiten.Editor;
using melveFen.Forms.Einstellungen.Einheiten.Selector; 
using talteNor.Actions;

namespace melveFen.Forms.Einstellungen.Einheiten
{
    public interface IEinheitenVerwaltungViewModel
    {
        void SaveChanges();
        IVerkaufsEinheitSelectorViewModel VerkaufsEinheitSelectorViewModel { get; set; }
        IVerkaufsEinheitEditorViewModel VerkaufsEinheitEditorViewModel { get; set; }
        IMassEinheitenSelectorViewModel MassEinheitSelectorViewModel { get; set; }
        IMassEinheitenEditorViewModel MassEinheitEditorViewModel { get; set; }

        /// <summary>
        /// Mirrors the member of the same name and type on IVerkaufsEinheitEditorViewModel.
        /// </summary>
        SimpleAction VerkaufseinheitenLenghtExceeded { get; }
    }
}
