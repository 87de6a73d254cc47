using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;
using System;
using CYLATRO.Database;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using CYLATRO.Ausgabe.Vorlagensets;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    /// <summary>
    /// Deinstalliert die alten Ausgabe Etiketten.
    /// Distribuierte Vorlagen werden dabei aus der Datenbank entfernt.
    /// Kundenvorlagen (Vorlagen, die vom Kunden erstellt worden sind) bleiben erhalten.
    /// Nach der Neuinstallation wird das Vorlageset "Adressetikett" erstellt, falls dieses noch nicht besteht, und die Vorlagen für
    /// Avery Adressetiketten DIN A4 2x7 (Art.-nr.: L6007-25) und für Avery Adressetiketten DIN A4 4x7 (Art.-nr.: L6006-25) die Vorlagen QLA01 und QLA02
    /// in das Set installiert, falls diese nicht bereits distribuiert sind.
    /// Die alte Tabelle
    /// etikettenvorgabenuebersetzung
    /// wird gelöscht, sie wird durch das Vorlagenset “Adressetikett” in der Tabelle
    /// tvorlageset
    /// ersetzt.
    /// </summary>
    public class AlteAusgabeEtikettenErsetzen : IPostVersionedUpdateTask
    {
        /// <inheritdoc />
        public int Sort => 0;

        /// <inheritdoc />
        public Version StartVersion => new Version(1, 4, 21, 0);

        /// <inheritdoc />
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // Progress runs 0, 30, 90, 100 out of 100: the drop, the template import and sync,
            // then the notice.
            updateProgress.Titel = UpdateResources.ErrorMessage_AlteAusgabeEtikettenErsetzen_Deinstallieren;
            updateProgress.SetProgress(0, null, 100);

            // The OBJECT_ID check makes the drop a no-op when the table is already gone, so this
            // step can run again without failing.
            DbConnectionManager.Current.GetDbConnection().ExecuteNonQuery("IF OBJECT_ID('dbo.etikettenvorgabenuebersetzung', 'U') IS NOT NULL DROP TABLE dbo.etikettenvorgabenuebersetzung");

            updateProgress.Titel = UpdateResources.ErrorMessage_AlteAusgabeEtikettenErsetzen_Installieren;
            updateProgress.SetProgress(30, null, 100);

            VorlagenverwaltungStandardvorlagenImporter anwendung = new VorlagenverwaltungStandardvorlagenImporter();

            // The Adressetikett set is created only if it does not exist yet. Its templates are
            // imported with CreateNew.
            anwendung.ImportVorlage(Vorlagensettyp.Adressetikett, Vorlagentypen.Adressetikett, new StandardvorlagenImportSettings()
            {
                VorlagensetImportMode = StandardvorlagenImportMode.CreateIfNotExist,
                VorlagenImportMode = StandardvorlagenImportMode.CreateNew
            });

            // The import only prepares the templates. Nothing reaches the database until this
            // call, so it must follow ImportVorlage.
            anwendung.SyncToDatabase();

            updateProgress.SetProgress(90, null, 100);

            // The notice is set only after the drop and the sync have finished, so it is not set
            // if one of them throws.
            meldungsFramework.SetMessageWithStandardHtmlTemplate(UpdateResources.ErrorMessage_AlteAusgabeEtikettenErsetzen_UpdateMessage_Produkt_Bereich,
                UpdateResources.ErrorMessage_AlteAusgabeEtikettenErsetzen_UpdateMessage_HeadLine,
                UpdateResources.ErrorMessage_AlteAusgabeEtikettenErsetzen_UpdateMessage_Text);

            updateProgress.SetProgress(100, null, 100);
        }
    }
}
