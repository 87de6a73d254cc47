/*
 * Shows the layout migration list in a dialog whose footer has only an OK button; assigning
 * DataSource stores it for the form and binds its MigrationViewModels to the typed list view.
 */
#region

using System.ComponentModel;
using melveFen.Forms.Binder;
using privaNix;
using privaNix.Dialog;
using CYLATRO.Common.Forms.ListView;

#endregion

namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.UserClientLayoutMigration;

internal partial class UserClientLayoutMigrationForm :
    BaseForm,
    IForm<UserClientLayoutMigrationForm, UserClientLayoutMigrationDataSource>
{
    private readonly TypedDataListView<UserClientLayoutMigrationViewModel> _typedDataListView;

    public UserClientLayoutMigrationForm()
    {
        this.InitializeComponent();
        this.InitializeFooterButtons();
        this.Footer.AssignToForm(this);
        // Wraps the list view that the designer creates, so InitializeComponent must run first;
        // before that, dataListView1 is still null.
        this._typedDataListView = new TypedDataListView<UserClientLayoutMigrationViewModel>(this.dataListView1);
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public UserClientLayoutMigrationDataSource? DataSource
    {
        get => this.GetDataSource();
        set
        {
            this.SetDataSource(value);
            // The null-conditional passes null to the list view when the data source itself is
            // null.
            this._typedDataListView.DataSource = value?.MigrationViewModels;
        }
    }

    private void InitializeFooterButtons()
    {
        this.Footer.Buttons.Clear();

        this.Footer.Buttons.Add(new cylatroFooterItem
        {
            Type = cylatroFooterType.OK
        });
    }
}
