namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.UserClientLayoutMigration;

/// <summary>
/// The dialog of the layouts' migration per user (update 1.4.7): lists the users with the computers whose layouts the
/// meta table keeps; OK takes the layouts of the computer chosen for each user.
/// </summary>
internal sealed class UserClientLayoutMigrationController :
    DialogControllerAsync<UserClientLayoutMigrationController, UserClientLayoutMigrationForm, UserClientLayoutMigrationDataSource>
{
    /// <summary>
    /// Takes, without the dialog, the layouts of each user's first computer.
    /// </summary>
    public void RunSilent()
    {
        this.DataSource ??= this.CreateDatasource();
        this.SaveData();
    }

    protected override UserClientLayoutMigrationDataSource CreateDatasource() => UserClientLayoutMigrationDataSource.Laden();

    protected override UserClientLayoutMigrationForm CreateForm() => new UserClientLayoutMigrationForm();
}
