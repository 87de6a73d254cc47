/*
 * Asks the user in a modal dialog which warehouse the minimum stock levels should be migrated to,
 * and passes the choice to MindestbestandAngepasstTask.SelectedWarenlagerKey for use after the
 * update. WarenlagerAbfragen first checks the database and returns early if no prompt is needed.
 * Next it registers the view for its view model and then shows the dialog on the UI thread. Sort
 * is 0 and StartVersion is 1.6.9.0.
 */
using System;
using System.Linq;
using CYLATRO.Data.EntityContext.Entities.Artikelverwaltung;
using CYLATRO.Database;
using CYLATRO.Database.QueryTools;
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Tasks.NachdemUpdate;
using melveFen.Classes.Update.Tasks.NachdemUpdate.MindestlagerbestaendeAngepasst;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Extensions;
using CYLATRO.Shared.Threading;
using prireTec;

namespace melveFen.Classes.Update.Tasks.VordemUpdate.MigrateMindestbestaendeToWarenlager
{
    public class MigrateMindestbestaendeToWarenlagerTask : IPreUpdateTask
    {
        /// <summary>
        /// Resolves the data template registry and the dialog window service.
        /// </summary>
        private readonly InstanceResolver _instanceResolver;

        public MigrateMindestbestaendeToWarenlagerTask()
        {
            _instanceResolver = new InstanceResolver();
        }

        public void RunSilentForTester()
        {
        }


        private bool MindestbestandInArtikelvorhanden(IDatabaseConnection db)
        {
            // True as soon as tArtikel holds any row at all; no column is inspected.
            return db.Query<ArtikelEntity>($"SELECT TOP 1 * FROM [tArtikel];").Any();
        }

        private bool MindestbestaendeTableVorhanden(IDatabaseConnection db)
        {
            // True when INFORMATION_SCHEMA lists a table named tLagermindestbestand in any schema.
            return db.Query<TableEntity>($"select * from INFORMATION_SCHEMA.TABLES WHERE" +
                                          $" TABLE_NAME = 'tLagermindestbestand'").Any();
        }

        public int Sort => 0;

        public Version StartVersion => new Version(1, 6, 9, 0);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework, IntPtr owner)
        {
        }

        private void WarenlagerAbfragen(IntPtr owner)
        {
            using (var db = new DatabaseConnection(DB.ConnectionFactory(), true)
                .BeginBatch())
            {
                // The prompt is shown only when articles exist and tLagermindestbestand does not;
                // an empty tArtikel or an existing table ends the method.
                if (!MindestbestandInArtikelvorhanden(db) || MindestbestaendeTableVorhanden(db))
                {
                    return;
                }
            }

            // A NullReferenceException while resolving or registering the template ends the method
            // without a dialog.
            try
            {
                _instanceResolver.GetInstance<IDataTemplateRegistry>()
                    .Register(typeof(MigrateMindestbestaendeToWarenlagerView),
                        typeof(MigrateMindestbestaendeToWarenlagerViewModel));
            }
            catch (System.NullReferenceException)
            {
                return;
            }

            ExecuteAction.OnUIThread(() =>
            {
                var windowService = _instanceResolver.GetInstance<IDialogWindowService>();
                using var dialogController =
                    new MigrateMindestbestaendeToWarenlagerDialogController(
                        new MigrateMindestbestaendeToWarenlagerController());
                var windowsize = new System.Windows.Size(500, 320);
                // Only a close through OkCommand stores the key, which is null when the migrate
                // option is unchecked; any other result throws.
                if (windowService.ShowDialog(dialogController,
                        new WindowSettings("dialogMigratoinAufWarenlager", windowsize, windowsize, false, owner)).Command is MigrateMindestbestaendeToWarenlagerDialogController.OkCommand)
                {
                    MindestbestandAngepasstTask.SelectedWarenlagerKey = dialogController
                        .GetSelectedWarenlagerKey();
                }
                else
                {
                    throw new Exception("Warenlagerauswahl wurde ohne auswahl geschlossen");
                }
            });
        }
    }
}
