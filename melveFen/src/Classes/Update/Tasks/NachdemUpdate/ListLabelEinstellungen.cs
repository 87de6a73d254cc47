/*
 * Moves the List & Label printing settings from a stored user setting into cylatroOptions. It
 * looks up user settings by a translated name and reads the JSON in the first match as a
 * string-to-string dictionary. It then derives seven option values from three keys in that
 * dictionary. Afterwards every matching user setting is deleted, including any beyond the first.
 * If no setting matches, nothing is written or deleted.
 */
using Newtonsoft.Json;
using melveFen.Classes.Update.Interface;
using prireTec;
using prireTec.classes.solsaTec;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    /// <summary>
    /// Task, der die alten Einstellungen von List&amp;Label in die neuen Einstellungen (cylatroOptions) uebernimmt,
    /// sofern die alten Einstellungen vorhanden sind.
    /// </summary>
    public class ListLabelEinstellungen : IPostUpdateTask
    {
        public int Sort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return 0; }
        }

        public IUpdateProgress Progress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return _progress; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                // The setter stores the progress object and also gives it a translated title, so
                // Run shows the title just by assigning Progress.
                _progress = value;
                _progress.Titel = Sprache.Translate(3274070);
            }
        }
        private IUpdateProgress _progress;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            Progress = updateProgress;
            // All settings with this name are kept, because the delete loop at the end removes
            // each one, not only the one that is read.
            cylatroUsersettingList listeEinstellungenUnanbhnagig = cylatroUsersettingList.FindByName(Sprache.Translate(3274210));
            cylatroUsersetting einstellungenUnabhaengig = listeEinstellungenUnanbhnagig.FirstOrDefault();

            if (einstellungenUnabhaengig == null)
            { return; }

            // If cWert is the JSON literal null, the result is null, no option is written, and the
            // settings are still deleted below.
            Dictionary<string, string> einstellungenListe = JsonConvert.DeserializeObject<Dictionary<string, string>>(einstellungenUnabhaengig.cWert);

            if (einstellungenListe != null)
            {

                // The comparison with "True" is case-sensitive, so a stored "true" leaves this
                // option, the save-path option and the save-report option false.
                cylatroOptionsList.SetToDbBoolNumeric(cylatroOptionsList.Keys.ListlabelBlockformular, einstellungenListe.ContainsKey("cAlwaysShowEditorDialogBeforePrinting") && einstellungenListe["cAlwaysShowEditorDialogBeforePrinting"].Equals("True"));
                cylatroOptionsList.SetToDb(cylatroOptionsList.Keys.ListlabelDefaultpfadBasisberichte, einstellungenListe.ContainsKey("cDefaultpathBasereports") ? einstellungenListe["cDefaultpathBasereports"].Replace("//*\\", string.Empty).Replace("<&#92;>", "\\") : string.Empty);
                // This option is the reverse of the others: it is true when the key is missing or
                // is exactly "False". A stored "true" matches neither, so the option becomes false
                // as well.
                cylatroOptionsList.SetToDbBoolNumeric(cylatroOptionsList.Keys.ListlabelDateipfadbasisberichteverwenden, !einstellungenListe.ContainsKey("cAlwaysShowEditorDialogBeforePrinting") || einstellungenListe["cAlwaysShowEditorDialogBeforePrinting"].Equals("False"));
                cylatroOptionsList.SetToDbBoolNumeric(cylatroOptionsList.Keys.ListlabelDefaultpfadBerichtSpeichern, einstellungenListe.ContainsKey("cAlwaysShowEditorDialogBeforePrinting") && einstellungenListe["cAlwaysShowEditorDialogBeforePrinting"].Equals("True"));
                // The save location and the export path both take cDefaultSaveFileLocation, so
                // both options receive the same cleaned string.
                cylatroOptionsList.SetToDb(cylatroOptionsList.Keys.Listlabeldefaultspeicherort, einstellungenListe.ContainsKey("cDefaultSaveFileLocation") ? einstellungenListe["cDefaultSaveFileLocation"].Replace("//*\\", string.Empty).Replace("<&#92;>", "\\") : string.Empty);
                cylatroOptionsList.SetToDb(cylatroOptionsList.Keys.ListlabelDefaultpfadExportformat, einstellungenListe.ContainsKey("cDefaultSaveFileLocation") ? einstellungenListe["cDefaultSaveFileLocation"].Replace("//*\\", string.Empty).Replace("<&#92;>", "\\") : string.Empty);
                cylatroOptionsList.SetToDbBoolNumeric(cylatroOptionsList.Keys.ListlabelBerichtspeichern, einstellungenListe.ContainsKey("cAlwaysShowEditorDialogBeforePrinting") && einstellungenListe["cAlwaysShowEditorDialogBeforePrinting"].Equals("True"));
            }

            // Einstellungen in DB loeschen,
            // da die neuen Einstellungen jetzt in cylatroOptions liegen
            foreach (cylatroUsersetting uesetting in listeEinstellungenUnanbhnagig)
            {
                // Each setting is deleted by its own key, so duplicate settings with the same name
                // are removed too.
                cylatroUsersettingList.DeleteBy(uesetting.kUserSetting);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ListLabelEinstellungen()
        {
        }
    }
}
