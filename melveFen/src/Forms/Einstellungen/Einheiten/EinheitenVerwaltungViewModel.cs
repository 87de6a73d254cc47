/*
 * Holds the two selector and two editor view models and links each pair. Any PropertyChanged of a
 * selector copies its CurrentSelectedEinheit into the matching editor's CurrentEinheit, so the
 * editor follows the list's selection, including null after the selected unit was deleted.
 * SaveChanges writes sales units before measuring units.
 */
using melveFen.Forms.Einstellungen.Einheiten.Editor;
using melveFen.Forms.Einstellungen.Einheiten.Selector;
using talteNor.Actions;

namespace melveFen.Forms.Einstellungen.Einheiten
{
    /// <summary>
    /// The unit management's two pairs of list and editor, sales units and measuring units; a unit chosen in a list is
    /// the one its editor shows.
    /// </summary>
    public class EinheitenVerwaltungViewModel : IEinheitenVerwaltungViewModel
    {
        public EinheitenVerwaltungViewModel(IVerkaufsEinheitSelectorViewModel verkaufsEinheitSelector, IVerkaufsEinheitEditorViewModel verkaufsEinheitEditor,
            IMassEinheitenSelectorViewModel massEinheitSelector, IMassEinheitenEditorViewModel massEinheitEditor)
        {
            VerkaufsEinheitSelectorViewModel = verkaufsEinheitSelector;
            VerkaufsEinheitEditorViewModel = verkaufsEinheitEditor;
            MassEinheitSelectorViewModel = massEinheitSelector;
            MassEinheitEditorViewModel = massEinheitEditor;
            // Reacts to every property change of the selector, whichever property it names; the
            // selectors shown raise it only for CurrentSelectedEinheit.
            verkaufsEinheitSelector.PropertyChanged += (sender, e) => VerkaufsEinheitEditorViewModel.CurrentEinheit = VerkaufsEinheitSelectorViewModel.CurrentSelectedEinheit;
            massEinheitSelector.PropertyChanged += (sender, e) => MassEinheitEditorViewModel.CurrentEinheit = MassEinheitSelectorViewModel.CurrentSelectedEinheit;
        }

        public IVerkaufsEinheitSelectorViewModel VerkaufsEinheitSelectorViewModel { get; set; }

        public IVerkaufsEinheitEditorViewModel VerkaufsEinheitEditorViewModel { get; set; }

        public IMassEinheitenSelectorViewModel MassEinheitSelectorViewModel { get; set; }

        public IMassEinheitenEditorViewModel MassEinheitEditorViewModel { get; set; }

        public SimpleAction VerkaufseinheitenLenghtExceeded => VerkaufsEinheitEditorViewModel.VerkaufseinheitenLenghtExceeded;

        public void SaveChanges()
        {
            // Sales units first, then measuring units; an exception from the first call stops the
            // second from running.
            VerkaufsEinheitSelectorViewModel.Save();
            MassEinheitSelectorViewModel.Save();
        }
    }
}
