/*
 * Displays the migration rows in a typed list view and makes closing the form the confirmation
 * step. Closing checks whether any row still lacks a new group key, asks the user to confirm, and
 * then raises ExecuteMigration with all rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroForm;
using CYLATRO.Common.Forms.ListView;

namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.AmazonProduktseitenMigration;

public partial class AmazonProduktseitenMigrationView : cylatroForm
{
    private readonly Button _okButton;
    public readonly TypedDataListView<AmazonProduktseitenMigrationColumnDefinitions> GroupsDataListView;
    public event Action<IEnumerable<AmazonProduktseitenMigrationColumnDefinitions>> ExecuteMigration;

    public AmazonProduktseitenMigrationView()
    {
        InitializeComponent();

        GroupsDataListView = new TypedDataListView<AmazonProduktseitenMigrationColumnDefinitions>(lvGroups);

        _okButton = Footer.FindButton(privaNix.cylatroFooterType.OK);
        // OK only closes the form. The migration runs in OnFormClosing, which every way of closing
        // the form goes through.
        _okButton.Click += (_, _) => Close();
    }

    public IEnumerable<AmazonProduktseitenMigrationColumnDefinitions> DataSource
    {
        get => GroupsDataListView.DataSource;
        set => GroupsDataListView.DataSource = value;
    }

    public void SetGroupsToMigrate(IEnumerable<AmazonProduktseitenMigrationColumnDefinitions> groups)
    {
        DataSource = groups;
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // Any answer other than Yes cancels the close, so no migration runs and the dialog stays
        // open.
        if (DataSource.Any(x => x.NewGroupKey == 0) &&
            privaNix.cylatroMessageBox.Show(
                "Mindestens einer Kategorie wurde kein neuer Produkttyp zugeordnet.\r\n" +
                "Die Produktseiten mit den betroffenen Kategorien können nachträglich über die Marktplatzverwaltung in das neue Format überführt werden.\r\n\r\nMöchten sie dennoch fortfahren?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
        {
            e.Cancel = true;
            return;
        }

        // Raised before base handling, with every row, including rows whose key is still zero.
        ExecuteMigration?.Invoke(DataSource);

        base.OnFormClosing(e);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
}
