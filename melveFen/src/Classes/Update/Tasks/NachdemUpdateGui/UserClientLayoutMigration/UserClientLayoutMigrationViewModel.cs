/*
 * One row of the layout migration list: a hidden user id, the user name, and a computer choice
 * that editing restricts to the entries in ComputerList.
 */
#region

using System.Collections.Generic;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using CYLATRO.Domain.Base;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

#endregion

namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.UserClientLayoutMigration;

internal class UserClientLayoutMigrationViewModel : NotificationObject,
    IListViewCustomEditing
{
    /// <summary>
    /// Must equal the title of the Client column, because BeforeEdit finds the edited column by
    /// this display text.
    /// </summary>
    private const string ComputerNameColumnDisplayString = "Computername (Doppelklicken zum Auswählen)";

    private ComboBoxViewModel _client;

    [ListViewColumn("kBenutzer", IsEditable = false, Visibility = ListViewColumnVisibility.Hidden)]
    public int UserId { get; set; }

    [ListViewColumn("Benutzer", Width = 200, IsEditable = false)]
    public string User { get; set; }

    [ListViewColumn(ComputerNameColumnDisplayString,
        Width = 300, FillsFreeSpace = true)]
    public ComboBoxViewModel Client
    {
        get => this._client;
        set
        {
            // Compares references, so reassigning the same item raises no PropertyChanged.
            if (this._client == value)
            {
                return;
            }

            this._client = value;
            this.OnPropertyChanged();
        }
    }

    public List<ComboBoxViewModel> ComputerList { get; set; } = new();

    public void BeforeEdit(ListViewBeforeEditArgs args)
    {
        // Only the computer column gets a restricted editor; the other visible column is marked
        // not editable.
        if (args.ColumnName == UserClientLayoutMigrationViewModel.ComputerNameColumnDisplayString)
        {
            args.EditMode = new RestrictedValuesEditMode(this.ComputerList);
        }
    }
}
