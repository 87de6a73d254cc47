/*
 * Wraps the warehouse-selection content controller in a dialog with a title and a single OK
 * command. It passes the selected key through from the content controller.
 */
using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts.Windows.Dialog;

namespace melveFen.Classes.Update.Tasks.VordemUpdate.MigrateMindestbestaendeToWarenlager
{
    public class MigrateMindestbestaendeToWarenlagerDialogController :
        DialogController<MigrateMindestbestaendeToWarenlagerController>
    {
        public MigrateMindestbestaendeToWarenlagerDialogController(
            MigrateMindestbestaendeToWarenlagerController dialogContentController) : base(dialogContentController)
        {
            // The title asks which warehouse the minimum stock levels are to be migrated to.
            HeaderInformation.Title = "Zu welchem Warenlager sollen Mindestbestände migriert werden?";

            // The OK action is empty; the task recognises this command by its OkCommand type, not
            // by any effect of running it.
            DialogCommands.Add(new DialogCommandViewModel("OK", new OkCommand(() =>
            {
            }), isDefault: false, isCancel: true));
        }

        protected override void OnInitialize()
        {
            // Initializing the content controller loads the warehouse list and the preselection.
            DialogContentController.Initialize();
        }

        internal WarenlagerKey GetSelectedWarenlagerKey()
        {
            return this.DialogContentController.GetSelectedWarenlagerKey();
        }

        /// <summary>
        /// Gives the OK command a distinct type that the task checks with an is pattern.
        /// </summary>
        internal class OkCommand : CYLATRO.Mvvm.Command.DelegateCommand
        {
            public OkCommand(Action executeMethod) : base(executeMethod)
            {
            }
        }
    }
}
