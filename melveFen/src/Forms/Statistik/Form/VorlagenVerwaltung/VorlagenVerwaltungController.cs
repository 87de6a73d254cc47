/*
 * Runs the dialog for managing saved statistics templates and their folders. A static entry point
 * builds the form, attaches a controller that subscribes to the form's actions, and shows the form
 * modally. Each handler performs one operation: creating, renaming, moving or deleting a folder;
 * copying, moving, deleting, importing or exporting templates; or editing a description. It does
 * this through the shared management singletons, and most handlers then call AktualisiereDaten to
 * rebuild the folder tree from storage and reselect a folder. The controller keeps the form
 * reference, the description length limit and the last loaded template list. Error dialogs come
 * from a message service resolved at call time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using talteNor.Actions;
using melveFen.Forms.Statistik.Form.VorlagenPicker;
using melveFen.Forms.Statistik.GlobaleStatistik.Migration;
using melveFen.Forms.Statistik.Resources;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Statistik.Oeffentlich.Baukaesten;
using CYLATRO.Statistik.Oeffentlich.ExportImport;
using CYLATRO.Statistik.Oeffentlich.Models;
using melveFen.Forms.Statistik.Form.VorlagenVerwaltung.Models;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using WawiDialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;

namespace melveFen.Forms.Statistik.Form.VorlagenVerwaltung
{
    /// <summary>
    /// The constructor is private, so the instance is created only inside OeffneVerwaltung and
    /// stored nowhere; the form's event subscriptions are what reference it while the dialog runs.
    /// </summary>
    public class VorlagenVerwaltungController
    {
        private readonly VorlagenVerwaltungForm _form;
        /// <summary>
        /// Upper limit for a template description. It is passed to the form as the text box limit
        /// and is the base of the remaining-characters count in the header.
        /// </summary>
        private readonly int maxLength = 1000;
        /// <summary>
        /// Replaced on every AktualisiereDaten call. It holds the templates returned by
        /// GetVorlagen, while broken templates are fetched separately during the same rebuild.
        /// </summary>
        private List<StatistikAuswertungsVorlage> _vorlagen = new List<StatistikAuswertungsVorlage>();

        private VorlagenVerwaltungController(VorlagenVerwaltungForm form)
        {
            _form = form;
            // The first load runs before any handler is attached, so form changes made during this
            // load reach none of the handlers below.
            AktualisiereDaten();
            _form.SelektierterOrdnerChangedAction.Run += SelektierterOrdnerChangedAction_Run;
            _form.NeuerOrdnerAction.Run += NeuerOrdnerActionOnRun;
            _form.VerschiebeOrdnerAction.Run += VerschiebeOrdnerActionOnRun;
            _form.LoescheOrdnerAction.Run += LoescheOrdnerActionOnRun;
            _form.RenameOrdnerAction.Run += RenameOrdnerActionOnRun;
            _form.DupliziereVorlageAction.Run += DupliziereVorlageAction;
            _form.LoescheVorlageAction.Run += LoescheVorlageAction;
            _form.VerschiebeVorlageAction.Run += VerschiebeVorlageAction;
            _form.VorlagenExportAction.Run += VorlagenExportAction;
            _form.VorlagenImportAction.Run += VorlagenImportAction;
            _form.SchliessenButtonAction.Run += SchliesseFormClicked;
            _form.VorlagenBeschreibungChangedAction.Run += VorlagenBeschreibungChangedAction_Run;
            _form.VorlagenBeschreibungTextChangedAction.Run += VorlagenBeschreibungTextChangedAction_Run;
            _form.SelektierteVorlageChangeAction.Run += SelektierteVorlageChangeAction_Run;
            // Uses the same value that SetzeBeschreibungsHeader counts against, so the counter
            // reaches 0 exactly at the input limit.
            _form.SetzeMaxLengthEigeneBeschreibug(maxLength);
        }

        /// <summary>
        /// Blocks until the dialog closes; the using block then disposes the form. The controller
        /// is created only for what its constructor wires up.
        /// </summary>
        public static void OeffneVerwaltung()
        {
            using (var form = new VorlagenVerwaltungForm())
            {
                new VorlagenVerwaltungController(form);
                form.ShowDialog();
            }
        }

        private static string ErzeugeExportName(StatistikAuswertungsVorlage vorlage)
        {
            // The name is the UTC timestamp, then the template name, then ".mgv", with invalid
            // file name characters removed. For example, the template "Umsatz" exported at
            // 14:15:09 on 5 March 2024 becomes "05-03-24-14-15-09-Umsatz.mgv". The hour uses the
            // 24-hour "HH" format.
            return PathHelper.StripInvalidFileNameChars($"{DateTime.UtcNow:dd-MM-yy-HH-mm-ss}-{vorlage.Name}.mgv");
        }

        /// <summary>
        /// Cancelling the save dialog writes nothing. Write and serialization errors are caught and
        /// shown inside ExportVorlage, not here.
        /// </summary>
        private static void SingleExport(StatistikAuswertungsVorlage vorlage)
        {
            var saveFileDialog = new SaveFileDialog
            {
                RestoreDirectory = true,
                Filter = StatistikResources.VorlagenVerwaltung_SaveFileDialog_Filter,
                DefaultExt = ".mgv",
                FileName = ErzeugeExportName(vorlage)
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ExportVorlage(vorlage, saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Writes each template to its own file in the chosen folder. If the generated path already
        /// exists, the copy suffix resource is appended to the template's Name in memory and the
        /// name is built again, repeating until the path is free. The timestamp is re-read on each
        /// try.
        /// </summary>
        private static void MultiExport(List<StatistikAuswertungsVorlage> vorlagen)
        {
            var dialog = new FolderBrowserDialog
            {
                ShowNewFolderButton = true
            };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    foreach (var vorlage in vorlagen)
                    {
                        var fileName = Path.Combine(dialog.SelectedPath, ErzeugeExportName(vorlage));
                        while (File.Exists(fileName))
                        {
                            vorlage.Name += StatistikResources.VorlagenVerwaltung_Endung_Vorlagenkopie;
                            fileName = Path.Combine(dialog.SelectedPath, ErzeugeExportName(vorlage));
                        }

                        ExportVorlage(vorlage, fileName);
                    }
                }
                catch (Exception ex)
                {
                    DiContainer.Instance.GetInstance<IMessageWindowService>()
                               .ShowError(ex, StatistikResources.VorlagenVerwaltung_Error_MultiExport_Title,
                               StatistikResources.VorlagenVerwaltung_Error_MultiExport);
                }
            }
        }

        /// <summary>
        /// For a template flagged IsBroken, the export string is built from the record looked up by
        /// EigeneVorlagenId rather than from the object itself; AktualisiereDaten creates such
        /// objects holding only a key, a name and a description. Any failure, including the file
        /// write, shows the single-export error and returns normally.
        /// </summary>
        private static void ExportVorlage(StatistikAuswertungsVorlage vorlage, string fileName)
        {
            try
            {
                var exportString = vorlage.IsBroken
                        ? StatistikvorlagenExportImportHandler.ErzeugeExportString(EigeneVorlagenVerwaltung.Instance.GetVorlageById(vorlage.EigeneVorlagenId))
                        : StatistikvorlagenExportImportHandler.ErzeugeExportString(vorlage, vorlage.Name, vorlage.EigeneBeschreibung);

                File.WriteAllText(fileName, exportString);
            }
            catch (Exception ex)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>()
                           .ShowError(ex, StatistikResources.VorlagenVerwaltung_Error_SingleExport_Title,
                           StatistikResources.VorlagenVerwaltung_Error_SingleExport);
            }
        }

        /// <summary>
        /// Returns true only for a Yes answer to the Yes/No warning; every other result counts as
        /// No.
        /// </summary>
        private bool FrageBenutzerWegenAktion(string nachricht)
        {
            var service = this.GetDependencyResolver().GetInstance<IMessageWindowService>();
            var antwort = service.ShowMessage(nachricht, null, MessageBoxButton.YesNo, MessageBoxIcon.Warning, false);
            return antwort == WawiDialogResult.Yes;
        }

        /// <summary>
        /// Deletes only after confirmation. The calling handler reloads the tree whether or not the
        /// user agreed.
        /// </summary>
        private void LoescheOrdner(cylatroStatistikbenutzerordner ordner)
        {
            var text = string.Format(StatistikResources.VorlagenVerwaltung_Message_Ordner_Loeschen, ordner.cName);

            if (FrageBenutzerWegenAktion(text))
            {
                EigeneOrdnerVerwaltung.Instance.Delete(ordner);
            }
        }

        /// <summary>
        /// Shows the remaining count for the stored description of the newly selected template.
        /// </summary>
        private void SelektierteVorlageChangeAction_Run(object sender, ActionRunEventArgs<StatistikAuswertungsVorlage> e)
        {
            SetzeBeschreibungsHeader(e.Element.EigeneBeschreibung);
        }

        /// <summary>
        /// Live counter while typing: it counts the current text box content, not the saved value.
        /// </summary>
        private void VorlagenBeschreibungTextChangedAction_Run(object sender, ActionRunEventArgs<string> actionRunEventArgs)
        {
            SetzeBeschreibungsHeader(actionRunEventArgs.Element);
        }

        /// <summary>
        /// The remaining count is maxLength minus the text length, with null counting as length 0
        /// and negative results shown as 0. Example: a 250-character text gives 1000 - 250 = 750; a
        /// 1030-character text gives -30, which is displayed as 0.
        /// </summary>
        private void SetzeBeschreibungsHeader(string beschreibung)
        {
            var length = maxLength - (beschreibung?.Length ?? 0);
            var text = string.Format(StatistikResources.VorlagenVerwaltung_Label_EigeneBeschreibung_Zeichen_Verbleiben, length < 0 ? 0 : length);
            _form.SetzeBeschreibungsHeader(text);
        }

        /// <summary>
        /// Runs when an edited description is committed. The static string.Equals compares
        /// ordinally and treats two nulls as equal, so unchanged text returns without a prompt. On
        /// No, nothing changes.
        /// </summary>
        private void VorlagenBeschreibungChangedAction_Run(object sender, ActionRunEventArgs<string> e)
        {
            var alteBeschreibung = _form.SelektierteVorlage.EigeneBeschreibung;
            var neueBeschreibung = e.Element;
            if (string.Equals(alteBeschreibung, neueBeschreibung))
            {
                return;
            }

            var service = this.GetDependencyResolver().GetInstance<IMessageWindowService>();
            var antwort = service.ShowMessage(StatistikResources.VorlagenVerwaltung_Question_Aenderungen_Speichern, null, MessageBoxButton.YesNo, MessageBoxIcon.Question, false);
            if (antwort == WawiDialogResult.Yes)
            {
                // The new text is set on the selected template before saving. If the save throws,
                // the catch puts the old text back, so the in-memory template keeps its previous
                // description.
                _form.SelektierteVorlage.EigeneBeschreibung = neueBeschreibung;

                try
                {
                    EigeneVorlagenVerwaltung.Instance.SaveVorlage(_form.SelektierteVorlage);
                }
                catch (Exception ex)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(ex,
                               StatistikResources.VorlagenVerwaltung_Error_Beschreibung_Updaten_Title,
                               StatistikResources.VorlagenVerwaltung_Error_Beschreibung_Updaten);

                    _form.SelektierteVorlage.EigeneBeschreibung = alteBeschreibung;
                }
            }
        }

        /// <summary>
        /// Imports the chosen files into the folder passed with the action, and that folder's name
        /// is the dialog's suggested file name. Each file is handled on its own: a read or parse
        /// failure is recorded and the loop continues with the next file.
        /// </summary>
        private void VorlagenImportAction(object sender, ActionRunEventArgs<cylatroStatistikbenutzerordner> e)
        {
            var dialog = new OpenFileDialog
            {
                RestoreDirectory = true,
                Filter = StatistikResources.VorlagenVerwaltung_OpenFielDialog_Filter,
                DefaultExt = ".mgv",
                FileName = e.Element.cName,
                Multiselect = true
            };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var exceptions = new List<Exception>();
                foreach (var filename in dialog.FileNames)
                {
                    StatistikAuswertungsVorlage vorlage;
                    try
                    {
                        var vorlagenString = File.ReadAllText(filename);
                        try
                        {
                            vorlage = StatistikvorlagenExportImportHandler.LadeAusMgvVorlage(vorlagenString);
                        }
                        catch (Exception)
                        {
                            // Any exception from the current-format parser sends the same text to
                            // the migration for the older format. If that also throws, the outer
                            // catch records the error and skips the file.
                            vorlage = cylatroStatistikVorlageMigration.MigriereAltejtlStatistikvorlage(vorlagenString);
                        }
                    }
                    catch (Exception ex)
                    {
                        exceptions.Add(ex);
                        continue;
                    }

                    // The rename prompt appears only when exactly one file was chosen; with
                    // several files, each template keeps its loaded name. Declining the prompt
                    // also keeps the loaded name.
                    if (dialog.FileNames.Length == 1 && InputBoxForm.LadeVorlagenname(out var name, vorlage.Name))
                    {
                        vorlage.Name = name;
                    }

                    // A failure while saving is recorded, and the loop moves on to the next file.
                    try
                    {
                        EigeneVorlagenVerwaltung.Instance.SaveVorlage(vorlage, e.Element);
                    }
                    catch (Exception ex)
                    {
                        exceptions.Add(ex);
                    }
                }

                // All recorded failures, from reading, parsing and saving, are shown together once
                // after the loop.
                if (exceptions.Any())
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().
                        ShowMultipleErrors(new AggregateException(exceptions), StatistikResources.VorlagenVerwaltung_Error_Vorlagenimport);
                }

                // The tree is reloaded and the target folder reselected even when every file
                // failed.
                AktualisiereDaten(e.Element);
            }
        }

        /// <summary>
        /// Exactly one template goes through the save-file dialog. Zero or several go to the folder
        /// export, where an empty list writes nothing after the folder is chosen.
        /// </summary>
        private void VorlagenExportAction(object sender, ActionRunEventArgs<List<StatistikAuswertungsVorlage>> e)
        {
            if (e.Element.Count == 1)
            {
                SingleExport(e.Element.First());
                return;
            }

            MultiExport(e.Element);
        }

        private void SchliesseFormClicked(object sender, EventArgs eventArgs)
        {
            _form.Close();
        }

        /// <summary>
        /// Rebuilds the folder view models from storage and adds each template under every folder
        /// it is assigned to, so one template can appear in several folders. Assignments whose
        /// folder key matches no loaded folder are collected in a placeholder folder, which is
        /// appended only if it received a template. Finally, a given previous folder is looked up
        /// by key and selected.
        /// </summary>
        private void AktualisiereDaten(cylatroStatistikbenutzerordner letzterOrdner = null)
        {
            _vorlagen = EigeneVorlagenVerwaltung.Instance.GetVorlagen();
            var alleOrdner = EigeneOrdnerVerwaltung.Instance.GetOrdner();
            var ordnerListe = new List<OrdnerViewModel>();
            ordnerListe.AddRange(alleOrdner.Select(x => (OrdnerViewModel)new OrdnerViewModelEx(x)));
            // Key 0 marks the root folder. It receives templates without any assignment, and
            // VerschiebeOrdnerActionOnRun refuses to move it.
            var rootOrdner = ordnerListe.FirstOrDefault(ordner => ordner.BausteinVorlagenOrdner.kStatistikBenutzerordner == 0);
            var nichtVorhandenerOrdner = new OrdnerViewModel(int.MaxValue - 1, StatistikResources.VorlagenVerwaltung_Message_Ordner_Nicht_Vorhanden);

            // kaputte Vorlagen
            foreach (var kaputteVorlage in EigeneVorlagenVerwaltung.Instance.GetKaputteVorlagen())
            {
                // Broken templates are listed from their serialization record. The wrapper carries
                // only the record key, name and description, and ExportVorlage recognizes such
                // objects through IsBroken.
                var vorlagenModel = new VorlagenListenItem(
                    new StatistikAuswertungsVorlage(kaputteVorlage.kStatistikvorlagenserialisierung)
                    {
                        Name = kaputteVorlage.cName,
                        EigeneBeschreibung = kaputteVorlage.cBeschreibung
                    });

                var zuordnungen = OrdnerVorlagenVerwaltung.Instance.GetZuordnungenByVorlagenId(kaputteVorlage.kStatistikvorlagenserialisierung);
                // If a template has no assignment and no key-0 folder exists, the else branch
                // loops over an empty list, so the template appears in no folder.
                if (zuordnungen.Count == 0 && rootOrdner != null)
                {
                    rootOrdner.Vorlagen.Add(vorlagenModel);
                }
                else
                {
                    foreach (var ordnerZuordnung in zuordnungen)
                    {
                        var ordner = ordnerListe.FirstOrDefault(x => x.BausteinVorlagenOrdner.kStatistikBenutzerordner == ordnerZuordnung.kStatistikBenutzerordner);
                        if (ordner == null)
                        {
                            nichtVorhandenerOrdner.Vorlagen.Add(vorlagenModel);
                        }
                        else
                        {
                            ordner.Vorlagen.Add(vorlagenModel);
                        }
                    }
                }
            }

            // "ganz normale Vorlagen"
            foreach (var vorlage in _vorlagen)
            {
                // Normal templates follow the same placement rules, keyed by EigeneVorlagenId
                // instead of the serialization record key.
                var vorlagenModel = new VorlagenListenItem(vorlage);
                var zuordnungen = OrdnerVorlagenVerwaltung.Instance.GetZuordnungenByVorlagenId(vorlage.EigeneVorlagenId);
                if (zuordnungen.Count == 0 && rootOrdner != null)
                {
                    rootOrdner.Vorlagen.Add(vorlagenModel);
                }
                else
                {
                    foreach (var ordnerZuordnung in zuordnungen)
                    {
                        var ordner = ordnerListe.FirstOrDefault(x => x.BausteinVorlagenOrdner.kStatistikBenutzerordner == ordnerZuordnung.kStatistikBenutzerordner);
                        if (ordner == null)
                        {
                            nichtVorhandenerOrdner.Vorlagen.Add(vorlagenModel);
                        }
                        else
                        {
                            ordner.Vorlagen.Add(vorlagenModel);
                        }
                    }
                }
            }

            if (nichtVorhandenerOrdner.Vorlagen.Any())
            {
                ordnerListe.Add(nichtVorhandenerOrdner);
            }

            // ToList hands the form its own list instance, separate from the local list.
            _form.OrdnerListe = ordnerListe.ToList();

            if (letzterOrdner != null)
            {
                // The match is made by folder key because the view models are rebuilt on every
                // call. The null check skips entries without a backing folder record.
                var ordnerView = ordnerListe.FirstOrDefault(model => model.BausteinVorlagenOrdner != null && model.BausteinVorlagenOrdner.kStatistikBenutzerordner.Equals(letzterOrdner.kStatistikBenutzerordner));
                if (ordnerView != null)
                {
                    _form.SelektiereOrdner(ordnerView);
                }
            }
        }

        /// <summary>
        /// A null selection clears the template list.
        /// </summary>
        private void SelektierterOrdnerChangedAction_Run(object sender, ActionRunEventArgs<OrdnerViewModel> e)
        {
            _form.VorlagenListe = e.Element?.Vorlagen;
        }

        /// <summary>
        /// The tree is reloaded whether the prompt was confirmed, the prompt was cancelled or the
        /// save failed.
        /// </summary>
        private void RenameOrdnerActionOnRun(object sender, ActionRunEventArgs<cylatroStatistikbenutzerordner> e)
        {
            if (InputBoxForm.LadeOrdnername(out var name, e.Element.cName))
            {
                try
                {
                    e.Element.cName = name;
                    EigeneOrdnerVerwaltung.Instance.Save(e.Element);
                }
                catch (Exception ex)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(ex,
                               StatistikResources.VorlagenVerwaltung_Error_RenameOrdner_Title,
                               StatistikResources.VorlagenVerwaltung_Error_RenameOrdner);
                }
            }

            AktualisiereDaten(e.Element);
        }

        private void LoescheOrdnerActionOnRun(object sender, ActionRunEventArgs<cylatroStatistikbenutzerordner> e)
        {
            // The reload runs even when the user declined the deletion.
            LoescheOrdner(e.Element);
            AktualisiereDaten(e.Element);
        }

        /// <summary>
        /// The root folder (key 0) cannot be moved and only triggers a notice. Otherwise the parent
        /// key is taken from the picked folder, where a null pick means root (0). If saving fails,
        /// the old parent is put back and the exception message is shown. The tree reloads only
        /// when the picker was confirmed.
        /// </summary>
        private void VerschiebeOrdnerActionOnRun(object sender, ActionRunEventArgs<cylatroStatistikbenutzerordner> e)
        {
            var ordnerAuswahlController = new OrdnerAuswahlController();

            if (e.Element.kStatistikBenutzerordner == 0)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(StatistikResources.VorlagenVerwaltung_Message_Wurzelknoten_Verschieben, false);
                return;
            }

            if (ordnerAuswahlController.HoleOrdnerVerschiebeModus(e.Element, out var ordner))
            {
                var alterVater = e.Element.kStatistikBenutzerordnerVater;
                e.Element.kStatistikBenutzerordnerVater = ordner?.kStatistikBenutzerordner ?? 0;
                try
                {
                    EigeneOrdnerVerwaltung.Instance.Save(e.Element);
                }
                catch (Exception ex)
                {
                    e.Element.kStatistikBenutzerordnerVater = alterVater;
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(ex.Message, false);
                }

                AktualisiereDaten(e.Element);
            }
        }

        /// <summary>
        /// e.Element may be null. Its name, or null, is handed to the name prompt, and the folder
        /// itself is passed to AddNeuenOrdner as the parent. On success the new folder is selected
        /// after the reload; on failure no reload happens.
        /// </summary>
        private void NeuerOrdnerActionOnRun(object sender, ActionRunEventArgs<cylatroStatistikbenutzerordner> e)
        {
            if (InputBoxForm.LadeOrdnername(out var name, e.Element?.cName))
            {
                try
                {
                    var neuerOrdner = EigeneOrdnerVerwaltung.Instance.AddNeuenOrdner(name, e.Element);
                    AktualisiereDaten(neuerOrdner);
                }
                catch (Exception ex)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(ex,
                               StatistikResources.VorlagenVerwaltung_Error_NeuerOrdner_Title,
                               StatistikResources.VorlagenVerwaltung_Error_NeuerOrdner);
                }
            }
        }

        /// <summary>
        /// The selected keys are joined into a comma list for an IN clause. For example, ids 4, 9
        /// and 12 become "4,9,12", which is used to count and later delete matching rows in
        /// Mobile.tStatistics. If any row refers to one of the templates, the confirmation text
        /// warns about that use instead of naming the template or the count.
        /// </summary>
        private void LoescheVorlageAction(object sender, ActionRunEventArgs<List<StatistikAuswertungsVorlage>> e)
        {
            var eigeneVorlagenId = string.Join(",", e.Element.Select(p => p.EigeneVorlagenId));
            using (var connection = new DatabaseConnection(DB.ConnectionFactory(), true))
            {
                var wirdVonMobileVerwendetCount = connection
                    .Query<int>("SELECT kStatistics FROM Mobile.tStatistics WHERE tStatistics.kStatistikVorlage IN (" + eigeneVorlagenId + ")")
                    .Count();

                var nachricht = wirdVonMobileVerwendetCount > 0
                    ? string.Format(StatistikResources.VorlagenVerwaltung_Message_Vorlage_Loeschen_VerwendungMobile)
                    : e.Element.Count == 1
                        ? string.Format(StatistikResources.VorlagenVerwaltung_Message_Vorlage_Loeschen_Singular, e.Element.First().Name)
                        : string.Format(StatistikResources.VorlagenVerwaltung_Message_Vorlage_Loeschen_Plural, e.Element.Count);

                // A declined prompt returns before the reload, and nothing is deleted.
                if (!FrageBenutzerWegenAktion(nachricht))
                {
                    return;
                }

                try
                {
                    // Templates are deleted before the table rows. If DeleteVorlage throws, the
                    // rows stay, and one error message covers a failure in either step.
                    EigeneVorlagenVerwaltung.Instance.DeleteVorlage(e.Element);

                    connection.ExecuteNonQuery("DELETE Mobile.tStatistics WHERE tStatistics.kStatistikVorlage IN (" + eigeneVorlagenId + ")");
                }
                catch (Exception ex)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(ex,
                               StatistikResources.VorlagenVerwaltung_Error_Vorlage_Loeschen_Title,
                               StatistikResources.VorlagenVerwaltung_Error_Vorlage_Loeschen);
                }
            }
            // Runs after a confirmed deletion, whether it succeeded or failed, and reselects the
            // folder that is currently selected.
            AktualisiereDaten(_form.SelektierterOrdner);
        }

        /// <summary>
        /// For each template, every folder assignment is removed first, and then one new assignment
        /// is saved if a folder was picked. A null pick leaves the template unassigned, so on
        /// reload it lands under the key-0 folder if one exists. The tree reloads only when the
        /// picker was confirmed.
        /// </summary>
        private void VerschiebeVorlageAction(object sender, ActionRunEventArgs<List<StatistikAuswertungsVorlage>> e)
        {
            if (OrdnerAuswahlController.HoleOrdner(out var ordner))
            {
                foreach (var vorlage in e.Element)
                {
                    OrdnerVorlagenVerwaltung.Instance.Delete(OrdnerVorlagenVerwaltung.Instance.GetZuordnungenByVorlagenId(vorlage.EigeneVorlagenId));
                    if (ordner != null)
                    {
                        OrdnerVorlagenVerwaltung.Instance.Save(ordner.kStatistikBenutzerordner, vorlage.EigeneVorlagenId);
                    }
                }

                AktualisiereDaten(ordner);
            }
        }

        /// <summary>
        /// Copies are saved into the chosen folder, which may be null and is passed on unchanged.
        /// The tree then reloads with that folder selected. A failure shows an error and skips the
        /// reload.
        /// </summary>
        private void DupliziereVorlageAction(object sender, ActionRunEventArgs<List<StatistikAuswertungsVorlage>> e)
        {
            if (OrdnerAuswahlController.HoleOrdner(out var ordner))
            {
                try
                {
                    EigeneVorlagenVerwaltung.Instance.SaveCopys(e.Element, ordner);
                    AktualisiereDaten(ordner);
                }
                catch (Exception ex)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(ex,
                               StatistikResources.VorlagenVerwaltung_Error_DupliziereVorlage_Title,
                               StatistikResources.VorlagenVerwaltung_Error_DupliziereVorlage);
                }
            }
        }
    }
}
