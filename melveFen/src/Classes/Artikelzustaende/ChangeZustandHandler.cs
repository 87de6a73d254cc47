/*
 * Handles changing an article condition that is still used by return positions, by letting the
 * user pick a replacement. CheckChangeZustaende returns true at once if the condition is not used.
 * Otherwise it asks for confirmation, builds the dialog model and shows the replacement dialog; it
 * succeeds only if the dialog ends with OK. While the dialog is open, its save event runs the
 * replacement. That step checks the delete right, checks that the articles with the old condition
 * pass delete validation, and asks again. Only then does ZustandLoeschenHandler move to the new
 * condition. The dialog model is shared state and is built before the dialog opens.
 */
using CYLATRO.Data.Contracts;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.DeleteArtikel;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Classes.Retouren.Einstellungen;
using melveFen.Forms.Retouren.Einstellungen;
using melveFen.Forms.Retouren.ViewModel.Einstellungen;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using Environment = System.Environment;

namespace melveFen.Classes.Artikelzustaende
{
    internal class ChangeZustandHandler
    {
        private readonly ArtikelZustandBearbeitenViewModelList _zustandList;
        private readonly ArtikelZustandBearbeitenViewModel _zuAendernderZustand;

        /// <summary>
        /// Set by BuildDialogDataSource before the dialog is shown and read by the save handler; it
        /// is not set on the path where the condition is unused.
        /// </summary>
        private ArtikelZustandErsetzenViewModel _dataSource = null!;

        public ChangeZustandHandler(ArtikelZustandBearbeitenViewModelList zustandList, ArtikelZustandBearbeitenViewModel zuAendernderZustand)
        {
            _zustandList = zustandList;
            _zuAendernderZustand = zuAendernderZustand;
        }

        public bool CheckChangeZustaende()
        {
            var zustandIdToChange = _zuAendernderZustand.Id.kZustand;
            // Passes a one-element set; an empty result means no return position uses the
            // condition, so it can change without asking.
            var usedZustandIds = cylatroRmretoureposList.FindUsedZustaende([zustandIdToChange]);

            if (!usedZustandIds.Any())
            {
                return true;
            }

            if (!SicherheitsabfrageBestaetigt())
            {
                return false;
            }

            BuildDialogDataSource(zustandIdToChange);
            // True only for OK; cancelling the dialog or closing it reports that the change did
            // not happen.
            return ShowChangeZustandDialog() == System.Windows.Forms.DialogResult.OK;
        }
        private bool SicherheitsabfrageBestaetigt()
        {
            var message = string.Format(Forms.Retouren.Resources.ArtikelzustaendeResources.Sicherheitsabfrage_LoeschenVonZustand, Environment.NewLine);
            return DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(message,
                null, MessageBoxButton.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private void BuildDialogDataSource(int zustandIdToChange)
        {
            // The condition being changed is left out so it cannot be chosen as its own
            // replacement; every other listed condition is offered.
            var zustaendeErsetzenItemList = _zustandList
                .Where(zustand => zustandIdToChange != zustand.Id.kZustand)
                .Select(zustandBearbeitenViewModel => new ArtikelZustandErsetzenItem(zustandBearbeitenViewModel.Id.kZustand, zustandBearbeitenViewModel.StandardBezeichnung))
                .ToList();

            var itemToChange = new ArtikelZustandErsetzenItemViewModel(new ArtikelZustandErsetzenItem(_zuAendernderZustand.Id.kZustand, _zuAendernderZustand.StandardBezeichnung), zustaendeErsetzenItemList);
            _dataSource = new ArtikelZustandErsetzenViewModel(itemToChange);
        }

        /// <summary>
        /// Returns false at the first failed step, or when a question is not answered with Yes; the
        /// result goes back to the dialog through the event.
        /// </summary>
        private bool HandleZustandErsetzenDialogSaveNewZustand()
        {
            var parameters = new ZustandLoeschenHandler.ArtikelZustandLoeschenHandlerParameter(
                new ZustandKey(_dataSource.ZuLoeschenderZustand.AktuellerZustand.Id),
                new ZustandKey(_dataSource.ZuLoeschenderZustand.NeuerZustand.Id),
                _dataSource.ZuLoeschenderZustand.AktuellerZustand.StandardBezeichnung);

            var artikelDeleteFailures = new List<ArtikelDeleteFailure>();
            var instanceResolver = new InstanceResolver();
            var messageWindowService = instanceResolver.GetInstance<IMessageWindowService>();
            var artikelDeleteService = instanceResolver.GetInstance<IArtikelDeleteService>();

            if (!Rechte.Instance.CheckRecht(BenutzerRecht.AdministrationLoeschen))
            {
                ShowMangelndeBerechtigungMessageBox(messageWindowService);
                return false;
            }

            // Collects the validation failures of every article that has the current condition;
            // any failure blocks the replacement.
            if (!PerformCheck(artikelDeleteService, parameters.IdAktuellerZustand, ref artikelDeleteFailures))
            {
                messageWindowService.ShowMessage(Forms.ArtikelVerwaltung.Resources.Artikeldetails.ArtikelzustandLoeschen_LoeschenNichtMoeglich, Forms.ArtikelVerwaltung.Resources.Artikeldetails.ArtikelzustandLoeschen_LoeschenNichtMoeglich_Titel);
                return false;
            }

            var message = string.Format(Forms.ArtikelVerwaltung.Resources.Artikeldetails.ArtikelzustandLoeschen_Abfrage, Environment.NewLine);
            // A second confirmation, separate from the one asked before the dialog opened.
            if (DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(message,
                    null, MessageBoxButton.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return false;

            }

            return new ZustandLoeschenHandler(parameters).Execute();
        }

        private bool PerformCheck(IArtikelDeleteService artikelDeleteService, ZustandKey zustandKey, ref List<ArtikelDeleteFailure> list)
        {
            // With no articles on the condition nothing is validated, the list stays empty and the
            // check passes.
            var artikelList = jallaZaList.FindByZustand(zustandKey.kZustand).ToList();

            if (artikelList.Any())
            {
                var artikelDeleteOptionsList = artikelList.Select(x =>
                    new ArtikelDeleteOptions(new ArtikelKey(x.kArtikel), x.cArtNr, false, false, true)).ToList();

                 list.AddRange(artikelDeleteService.ValidateDeleteArtikel(artikelDeleteOptionsList)
                     .SelectMany(result => result.Value.Select(x => x.ArtikelDeleteFailure)));
            }

            // True only when no failures were collected; the list is passed by ref and may already
            // hold entries, which also make the check fail.
            return list.Count == 0;
        }

        private void ShowMangelndeBerechtigungMessageBox(IMessageWindowService service)
        {
            service.ShowMessage(string.Format(Forms.ArtikelVerwaltung.Resources.Artikeldetails.ArtikelzustandLoeschen_LoeschenNichtMoeglich_FehlendesRecht_ArtikelLoeschen_Text), Forms.ArtikelVerwaltung.Resources.Artikeldetails.ArtikelzustandLoeschen_LoeschenNichtMoeglich_Titel);
        }

        private System.Windows.Forms.DialogResult ShowChangeZustandDialog()
        {
            using var dialog = new ArtikelZustandErsetzen();
            dialog.SetDataSource(_dataSource);
            // The handler is attached before the modal dialog opens, so saving inside the dialog
            // runs the replacement while the dialog is still shown.
            dialog.SaveNewZustandEvent += HandleZustandErsetzenDialogSaveNewZustand;
            return dialog.ShowDialog();
        }
    }
}
