/*
 * Offers the user client layout migration either as a dialog or silently, without a form.
 */
using CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks;

namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.UserClientLayoutMigration;

public class UserClientLayoutMigrationService : IUserClientLayoutMigrationService
{
    public void Run()
    {
        DialogControllerAsync<UserClientLayoutMigrationController, UserClientLayoutMigrationForm, UserClientLayoutMigrationDataSource>.Run();
    }

    public void RunSilent()
    {
        // The silent path creates the controller directly and never opens the form.
        var controller = new UserClientLayoutMigrationController();
        controller.RunSilent();
    }
}
