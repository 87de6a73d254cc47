namespace melveFen.Forms.SCX.Controls
{
	using System.ComponentModel;
	using System.Linq;
	using System.Windows.Forms;
	using CYLATRO.Common.Forms.ListView;
	using CYLATRO.Wawi.Contracts;
	using privaNix;

	[ToolboxItem(false)]
	public class ScxAbgleichShopUserControl : cylatroUserControl, ILocalizable
	{
		private readonly TypedDataListView<SellerUserViewModel> _lvShopUser;

		private melveFen.Classes.ListView.ListViewAsyncDataManager<SellerUserViewModel> _shopUserManager;

		private SellerUserDataSource _dataSource;

		private IContainer components;

		private DataListView dlShop;

		private ErrorProvider errorProvider1;

		public ScxAbgleichShopUserControl()
		{
			InitializeComponent();
			_lvShopUser = new TypedDataListView<SellerUserViewModel>(dlShop);
			dlShop.SelectionChanged += delegate
			{
				ShopUserChanged();
			};
			InitializeLocalizations();
		}

		private void ShopUserChanged()
		{
			if (_dataSource != null)
			{
				SellerUserViewModel sellerUserViewModel = _lvShopUser.SelectedItem;
				_dataSource.Filter.ShopUser = sellerUserViewModel?.Id ?? 0;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SellerUserDataSource DataSource
		{
			get
			{
				return _dataSource;
			}
			set
			{
				_dataSource = value;
				using (_shopUserManager)
				{
				}
				if (value != null)
				{
					_shopUserManager = new melveFen.Classes.ListView.ListViewAsyncDataManager<SellerUserViewModel>(dlShop, value, null);
					return;
				}
				dlShop.DataSource = null;
			}
		}

		public void InitializeLocalizations()
		{
			dlShop.EmptyListMessage = ScxAbgleichResources.DataListView_EmptyListMessage;
		}

		public void SetCurrentAbgleichUser(int shopId)
		{
			if (base.InvokeRequired)
			{
				base.Invoke((MethodInvoker)delegate
				{
					SetCurrentAbgleichUser(shopId);
				});
				return;
			}
			SellerUserViewModel sellerUserViewModel = _lvShopUser?.DataSource?.FirstOrDefault((SellerUserViewModel item) => item.Id == shopId);
			if (sellerUserViewModel != null)
			{
				_lvShopUser.SelectedItem = sellerUserViewModel;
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
				_shopUserManager = null;
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			dlShop = new DataListView();
			errorProvider1 = new ErrorProvider(components);
			((ISupportInitialize)errorProvider1).BeginInit();
			SuspendLayout();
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
			dlShop.Location = new System.Drawing.Point(0, 0);
			dlShop.MultiSelect = true;
			dlShop.Name = "dlShop";
			dlShop.RemoveCommand = null;
			dlShop.SelectedItem = null;
			dlShop.Size = new System.Drawing.Size(213, 244);
			dlShop.TabIndex = 0;
			errorProvider1.ContainerControl = this;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(dlShop);
			base.Margin = new Padding(2);
			MinimumSize = new System.Drawing.Size(150, 244);
			base.Name = "ScxAbgleichShopUserControl";
			base.Size = new System.Drawing.Size(213, 244);
			((ISupportInitialize)errorProvider1).EndInit();
			ResumeLayout(performLayout: false);
			PerformLayout();
		}
	}
}
