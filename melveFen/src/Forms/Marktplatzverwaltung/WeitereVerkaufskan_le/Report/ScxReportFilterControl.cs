/*
 * User control with two drop-down lists, for shop users and report types, tied to a
 * ScxReportFilter by an ObjectBinder that uses the ErrorProvider. Setting DataSource hands the
 * filter to the binder and fills both lists from the filter's ShopUsers and ReportTypes. The
 * constructor order matters, because the binders take controls that InitializeComponent creates.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.Binding;
using privaNix;
using prireTec.BusinessLayer.Marktplatzverwaltung.SCXGeneral;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Report
{
	[ToolboxItem(false)]
	public class ScxReportFilterControl : cylatroUserControl, ILocalizable
	{
        private readonly ComboBoxEnumBinder<ScxReportType> _scxReportTypeBinder;
        private readonly ObjectBinder<ScxReportFilterControl, ScxReportFilter> _scxReportFilterBinder;

        private IContainer components;
        private TableLayoutPanel _tableLayoutPanel;
        private ComboBox _comboBoxShopUsers;
        private ComboBox _comboBoxReportTypen;
        private ErrorProvider _errorProvider;

        public ScxReportFilterControl()
		{
			InitializeComponent();
			InitializeLocalizations();

			// Must follow InitializeComponent, or the combo box passed in would still be null.
			_scxReportTypeBinder = new ComboBoxEnumBinder<ScxReportType>(_comboBoxReportTypen);
            _scxReportFilterBinder = new ObjectBinder<ScxReportFilterControl, ScxReportFilter>(this, _errorProvider);
            // Registered last, since the bindings use both binders created above.
            InitializeBindings();
        }

        private void InitializeBindings()
        {
            // Each Bind pairs a filter property with a private control property and the combo box
            // it belongs to.
            _scxReportFilterBinder.Bind(_ =>_.ShopUserForBinding, _ => _.SelectedShopUser, _comboBoxShopUsers);
            _scxReportFilterBinder.Bind(_ => _.ReportType, _ => _.SelectedReportType, _comboBoxReportTypen);
        }

        /// <summary>
        /// Goes through the enum binder instead of SelectedItem, so the combo box is read as a
        /// ScxReportType.
        /// </summary>
        private ScxReportType SelectedReportType
        {
	        get => _scxReportTypeBinder.Value;
	        set => _scxReportTypeBinder.Value = value;
        }

        private object SelectedShopUser
        {
	        get => _comboBoxShopUsers.SelectedItem;
	        set => _comboBoxShopUsers.SelectedItem = value;
        }

        public ScxReportFilter DataSource
        {
	        get => _scxReportFilterBinder.DataSource;
	        set
	        {
		        _scxReportFilterBinder.DataSource = value;
		           
		        // With a null filter the null-conditional sets both list sources to null, which
		        // empties the lists.
		        _comboBoxShopUsers.DataSource = value?.ShopUsers;
                _comboBoxReportTypen.DataSource = value?.ReportTypes;
	        }
        }

        public void InitializeLocalizations()
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The ErrorProvider was created with components, so disposing the container releases
            // it too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            _tableLayoutPanel = new TableLayoutPanel();
            _comboBoxShopUsers = new ComboBox();
            _comboBoxReportTypen = new ComboBox();
            _errorProvider = new ErrorProvider(components);
            _tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)_errorProvider).BeginInit();
            SuspendLayout();
            // 
            // _tableLayoutPanel
            // 
            _tableLayoutPanel.AutoSize = true;
            _tableLayoutPanel.ColumnCount = 3;
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _tableLayoutPanel.Controls.Add(_comboBoxShopUsers, 0, 0);
            _tableLayoutPanel.Controls.Add(_comboBoxReportTypen, 1, 0);
            _tableLayoutPanel.Dock = DockStyle.Fill;
            _tableLayoutPanel.Location = new Point(0, 0);
            _tableLayoutPanel.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60272);
            _tableLayoutPanel.RowCount = 1;
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tableLayoutPanel.Size = new Size(520, 30);
            _tableLayoutPanel.TabIndex = 0;
            // 
            // _comboBoxShopUsers
            // 
            _comboBoxShopUsers.Dock = DockStyle.Fill;
            _comboBoxShopUsers.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboBoxShopUsers.FormattingEnabled = true;
            _comboBoxShopUsers.Location = new Point(3, 3);
            _comboBoxShopUsers.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1326606);
            _comboBoxShopUsers.Size = new Size(250, 24);
            _comboBoxShopUsers.TabIndex = 0;
            // 
            // _comboBoxReportTypen
            // 
            _comboBoxReportTypen.Dock = DockStyle.Fill;
            _comboBoxReportTypen.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboBoxReportTypen.FormattingEnabled = true;
            _comboBoxReportTypen.Location = new Point(259, 3);
            _comboBoxReportTypen.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1728244);
            _comboBoxReportTypen.Size = new Size(250, 24);
            _comboBoxReportTypen.TabIndex = 1;
            // 
            // _errorProvider
            // 
            _errorProvider.ContainerControl = this;
            // 
            // ScxReportFilterControl
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_tableLayoutPanel);
            MinimumSize = new Size(520, 30);
            Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1729132);
            Size = new Size(520, 30);
            _tableLayoutPanel.ResumeLayout(false);
            ((ISupportInitialize)_errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
