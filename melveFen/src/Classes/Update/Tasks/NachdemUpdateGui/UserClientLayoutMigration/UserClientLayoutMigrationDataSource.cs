#region

using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec;
using prireTec.Collections;

#endregion

namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.UserClientLayoutMigration;

/// <summary>
/// The list layouts that the meta table <c>quadedor_meta.tUserClientLayout</c> keeps per user and computer, one row a
/// user with the computers that hold that user's layouts; saving takes the layouts of the computer chosen for each user
/// into the user's own layouts (<c>dbo.tUserLayout</c>).
/// </summary>
internal sealed class UserClientLayoutMigrationDataSource : ICanSaveToDatabase
{
    private readonly List<DataRow> _layouts;

    private UserClientLayoutMigrationDataSource(List<DataRow> layouts)
    {
        this._layouts = layouts;
        this.MigrationViewModels = layouts
            .GroupBy(layout => (int)layout["kBenutzer"])
            .Select(benutzer =>
            {
                var viewModel = new UserClientLayoutMigrationViewModel
                {
                    UserId = benutzer.Key,
                    User = benutzer.First()["cLogin"] as string,
                    ComputerList = benutzer.Select(layout => (string)layout["cRechnername"]).Distinct()
                        .Select(rechnername => new ComboBoxViewModel(rechnername)).ToList()
                };
                // Each user starts with the first computer (by name): OK without a choice, and the silent run, take its layouts.
                viewModel.Client = viewModel.ComputerList.FirstOrDefault();
                return viewModel;
            })
            .ToList();
    }

    /// <summary>
    /// One row a user, in the order of the users' logins.
    /// </summary>
    public List<UserClientLayoutMigrationViewModel> MigrationViewModels { get; }

    /// <summary>
    /// Reads the layouts of every user and computer from the meta table, with the users' logins.
    /// </summary>
    public static UserClientLayoutMigrationDataSource Laden()
    {
        return new UserClientLayoutMigrationDataSource(DB.getDataRows(
                @"SELECT layout.kBenutzer, benutzer.cLogin, layout.cRechnername, layout.cName, layout.cWert
                    FROM quadedor_meta.tUserClientLayout AS layout
                    JOIN dbo.tBenutzer AS benutzer ON benutzer.kBenutzer = layout.kBenutzer
                    ORDER BY benutzer.cLogin, layout.cRechnername")
            .Rows.Cast<DataRow>().ToList());
    }

    /// <summary>
    /// Writes the layouts of each user's chosen computer as that user's layouts, replacing a layout of the same name.
    /// </summary>
    public void SyncToDatabase()
    {
        foreach (var viewModel in this.MigrationViewModels.Where(viewModel => viewModel.Client != null))
        {
            foreach (var layout in this._layouts.Where(layout => (int)layout["kBenutzer"] == viewModel.UserId
                                                                  && (string)layout["cRechnername"] == viewModel.Client.ToString()))
            {
                DB.executeNonQuery(@"UPDATE dbo.tUserLayout SET cWert = @cWert WHERE kBenutzer = @kBenutzer AND cName = @cName;
                                     IF @@ROWCOUNT = 0
                                         INSERT INTO dbo.tUserLayout (kBenutzer, cName, cWert) VALUES (@kBenutzer, @cName, @cWert);",
                    new pelriTix("@kBenutzer", viewModel.UserId),
                    new pelriTix("@cName", layout["cName"]),
                    new pelriTix("@cWert", layout["cWert"]));
            }
        }
    }
}
