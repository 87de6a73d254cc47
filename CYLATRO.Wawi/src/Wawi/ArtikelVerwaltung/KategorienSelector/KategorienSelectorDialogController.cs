/*
 * Wraps the selector view model in a dialog with an OK button and a cancel button, passes the
 * multi-selection switch through to the view model, loads the tree when the dialog initializes,
 * and turns the view model's chosen integer keys into category keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails;
using CYLATRO.Wawi.Contracts.Windows.Dialog;

namespace CYLATRO.Wawi.ArtikelVerwaltung.KategorienSelector
{
    /// <summary>
    /// The category selector: the category tree with "OK" and "Abbrechen"; "OK" closes it only once a category is chosen.
    /// </summary>
    public class KategorienSelectorDialogController : DialogController<KategorienSelectorViewModel>, IKategorienSelectorDialogController
    {
        public KategorienSelectorDialogController()
            : base(new KategorienSelectorViewModel())
        {
            HeaderInformation.Title = "Kategorie auswählen";
            // Kept in a property so that ConfirmClosing can tell, by reference, whether a close
            // request came from this button.
            OkCommand = new DialogCommandViewModel("OK", null, true, true);
            DialogCommands.Add(OkCommand);
            DialogCommands.Add(DialogCommandViewModel.CancelCommand());
        }

        public bool AllowMultiSelection
        {
            get => DialogContentController.AllowMultiSelection;
            set => DialogContentController.AllowMultiSelection = value;
        }

        public DialogCommandViewModel OkCommand { get; }

        /// <summary>
        /// A new list is built on every read, so it shows the choice at that moment, in the order
        /// the categories were chosen.
        /// </summary>
        public IReadOnlyList<KategorieKey> SelectedKategorien => DialogContentController.Ausgewaehlt.Select(k => new KategorieKey(k)).ToList();

        protected override void OnInitialize()
        {
            DialogContentController.Initialize();
        }

        public override void ConfirmClosing(object callSource, Action<bool> continuationCall)
        {
            // A close from any source other than OK, such as cancel, is always allowed; OK is
            // refused while nothing is chosen, and the dialog stays open.
            continuationCall(callSource != OkCommand || DialogContentController.Ausgewaehlt.Count > 0);
        }

        public void Dispose()
        {
        }
    }
}
