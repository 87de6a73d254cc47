/*
 * Shows the online shop users in a list and turns the selected one into the shop-user filter of
 * the assigned OnlineshopUserDataSource. Assigning DataSource disposes any earlier async data
 * manager and binds a new one to the list. SetCurrentAbgleichUser selects an entry by id from any
 * thread, and the SelectionChanged handler then pushes that id into the filter. The manager is
 * disposed along with the control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using melveFen.Classes.ListView;
using privaNix;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.OnlineshopAbgleich.Controls;

[ToolboxItem(false)]
public class OnlineshopAbgleichShopUserControl : cylatroUserControl, ILocalizable
{
    /// <summary>
    /// Typed view over dlShop; SetCurrentAbgleichUser searches its items and sets its selection.
    /// </summary>
    private readonly TypedDataListView<ShopUserViewModel> _lvShopUser;
    private ListViewAsyncDataManager<ShopUserViewModel> _shopUserManager;
    private OnlineshopUserDataSource _dataSource;
    private IContainer components;
    private DataListView dlShop;
    private ErrorProvider errorProvider1;
    #region ctor

    public OnlineshopAbgleichShopUserControl()
    {
        InitializeComponent();
        _lvShopUser = new TypedDataListView<ShopUserViewModel>(dlShop);
        // Wired after InitializeComponent so dlShop exists; the handler changes nothing until a
        // DataSource is assigned.
        dlShop.SelectionChanged += (sender, args) => ShopUserChanged();
        InitializeLocalizations();
    }

    #endregion

    /// <summary>
    /// Deselecting sets the filter to user 0 rather than leaving the previous user in it.
    /// </summary>
    private void ShopUserChanged()
    {
        if (_dataSource != null)
        {
            var selectedItem = _lvShopUser.SelectedItem;
            _dataSource.Filter.ShopUser = selectedItem?.Id ?? 0;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public OnlineshopUserDataSource DataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = value;
            // Disposes the previous manager, if any; a null manager is skipped by using. A new one
            // is created only for a non-null source.
            using (_shopUserManager)
            {
            }
            
            if (value != null)
            {
                _shopUserManager = new ListViewAsyncDataManager<ShopUserViewModel>(dlShop, value, null);
            }
            else
            {
                // With no source the list is cleared, and _shopUserManager still holds the
                // disposed manager.
                dlShop.DataSource = null;
            }
        }
    }

    public void InitializeLocalizations()
    {
        // Replaces the designer's fixed empty-list text with the localized resource.
        dlShop.EmptyListMessage = OnlineshopAbgleichResources.DataListView_EmptyListMessage;
    }

    /// <summary>
    /// Can be called from any thread. An id not in the loaded list leaves the selection unchanged.
    /// The SelectionChanged handler then updates the filter to that user.
    /// </summary>
    public void SetCurrentAbgleichUser(int shopId)
    {
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(() => SetCurrentAbgleichUser(shopId)));
            return;
        }
        // The null-conditional chain yields null when no items are loaded, so the call then
        // selects nothing.
        var itemFromShop = _lvShopUser?.DataSource?.FirstOrDefault(item => item.Id == shopId);
        if (itemFromShop != null)
        {
            _lvShopUser.SelectedItem = itemFromShop;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        if (disposing)
        {
            _shopUserManager?.Dispose();
            // Cleared so that a second Dispose call finds null and skips the manager.
            _shopUserManager = null;
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
        components = new Container();
        dlShop = new DataListView();
        errorProvider1 = new ErrorProvider(components);
        ((ISupportInitialize)errorProvider1).BeginInit();
        SuspendLayout();
        // 
        // dlShop
        // 
        dlShop.AllowRearrangingDragAndDrop = false;
        dlShop.AutoSelectAddedItem = true;
        dlShop.AutoSelectFirstItem = true;
        dlShop.AutoSelectNextItemAfterRemoval = true;
        dlShop.AutoSize = true;
        dlShop.CheckBoxes = false;
        dlShop.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
        dlShop.DataMember = string.Empty;
        dlShop.DataSource = null;
        dlShop.Dock = DockStyle.Fill;
        dlShop.EditCommand = null;
        dlShop.EmptyListMessage = "Keine Einträge vorhanden.";
        dlShop.Filter = null;
        dlShop.InfoText = null;
        dlShop.IsLoading = false;
        dlShop.Location = new Point(0, 0);
        dlShop.Margin = new Padding(4, 4, 4, 4);
        dlShop.MultiSelect = true;
        dlShop.Name = "dlShop";
        dlShop.RemoveCommand = null;
        dlShop.SelectedItem = null;
        dlShop.Size = new Size(200, 300);
        dlShop.TabIndex = 0;
        // 
        // errorProvider1
        // 
        errorProvider1.ContainerControl = this;
        // 
        // OnlineshopAbgleichShopUserControl
        // 
        AutoScaleDimensions = new SizeF(8F, 16F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(dlShop);
        MinimumSize = new Size(200, 300);
        Name = "OnlineshopAbgleichShopUserControl";
        Size = new Size(200, 300);
        ((ISupportInitialize)errorProvider1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
