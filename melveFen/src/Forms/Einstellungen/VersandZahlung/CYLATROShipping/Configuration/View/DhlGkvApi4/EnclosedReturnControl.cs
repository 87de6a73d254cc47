/*
 * A WinForms control for the enclosed-return settings of an EnclosedReturnViewModel: a checkable
 * group box that enables the feature, a reference text box and a return EKP combo box. Assigning
 * DataSource registers the combo and property bindings, subscribes to the view model's
 * PropertyChanged and finally calls LoadEkp. When the view model announces a new
 * AvailableReturnEkpList, the combo helper gets that list. The two "..." buttons open the template
 * editor for the reference and the EKP management for the current shipper account.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using talteNor;
using talteNor.Binding;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4
{
	[ToolboxItem(false)]
	public class EnclosedReturnControl : ValidatableControlBase, ILocalizable
	{
		private readonly SimpleViewModelBinder<EnclosedReturnViewModel> _binder;

		private IContainer components;
		private CheckGroupBox cbEnclosedReturn;
		private TableLayoutPanel tableLayoutPanel1;
		private Label lblReference;
		private ComboBox cbReturnEkp;
		private Label lblRetoureEkp;
		private TextBox tbReference;
		private Button btnReference;
		private Button btnInvoiceNumber;

		/// <summary>
		/// Keys combo entries by EkpViewModel.Id, with a null entry mapped to 0.
		/// </summary>
		private readonly ComboBoxBindingHelper<EkpViewModel, int> _returnEkpListBindingHelper = new ComboBoxBindingHelper<EkpViewModel, int>(ekp => ekp?.Id ?? 0);

		public EnclosedReturnControl()
		{
			InitializeComponent();

			// Bindings sind nicht im Designer möglich
			if (!DesignMode)
			{
				// In design mode no binder is created, so bindings and DataSource work only at
				// runtime.
				_binder = new SimpleViewModelBinder<EnclosedReturnViewModel>(this, errorProvider1);
			}

			InitializeLocalizations();
		}

		public override bool ValidateVm()
		{
			// Delegates the check to the view model and shows its result on tbReference; the
			// result of SetError is returned.
			return SetError(tbReference, DataSource.ValidateEnclosedReturn());
		}

		#region Bindings

		private void InitializeBindings()
		{
			_binder.Bind(() => DataSource.Enabled, () => EnclosedReturnEnabled, cbEnclosedReturn);
			_binder.Bind(() => DataSource.Reference, () => EnclosedReturnReference, tbReference);
			_binder.Bind(() => DataSource.ReturnEkp, () => SelectedReturnEkp, cbReturnEkp);
		}

		private void InitializeComboBoxBindings()
		{
			_returnEkpListBindingHelper.Bind(cbReturnEkp, nameof(EkpViewModel.DisplayName));
		}

		#endregion

		#region Events

		private void btnReference_Click(object sender, EventArgs e)
		{
			// Rufe den Templateeditor zum bearbeiten des Textbausteins auf
			var te = new TemplateEditorFormController();

			// Bei OK, kopiere den Text aus dem Text-Formatierungsfenster in die Textbox
			if (te.ShowDialog(tbReference.Text) == DialogResult.OK)
			{
				tbReference.Text = te.DataSource;
				// The text was set from code, so it is pushed into DataSource.Reference at once.
				_binder.ManualSyncToObject(() => DataSource.Reference);
			}
		}

		private void btnInvoiceNumber_Click(object sender, EventArgs e)
		{
			// EKP management needs a shipper account; with kShipperAccount at 0 or below, a
			// message is shown instead.
			if (DataSource.kShipperAccount > 0)
			{
				// -1 stands for "nothing selected" in the reselection below.
				int prevSelectedReturnEkpId = SelectedReturnEkp?.Id ?? -1;

				DataSource.OpenEkpManagementCommand?.Invoke(DataSource.kShipperAccount);
				// Reloads the list after the management dialog, so added or removed EKPs appear in
				// the combo.
				DataSource.LoadEkp();

				// Versuche die vorher ausgewählten EKP wieder zu selektieren
				SelectedReturnEkp = DataSource.AvailableReturnEkpList.FirstOrDefault(ekp => ekp.Id == prevSelectedReturnEkpId);

				return;
			}

			this.GetDependencyResolver()
				.GetInstance<IMessageWindowService>()
				.ShowMessage(CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_ProductControl_SelectUserAccountToEditEkp_MessageBox_Message_Text, false);
		}

		#endregion

		#region SelectedComboBoxItems

		private EkpViewModel SelectedReturnEkp
		{
			get => cbReturnEkp.SelectedItem as EkpViewModel;
			set
			{
				if (value != null)
				{
					// Matches by Id against the helper's current list, because the given instance
					// may come from an older list; with no match the selection becomes null.
					var selected = _returnEkpListBindingHelper.DataSource.FirstOrDefault(ekp => ekp.Id == value.Id);
					cbReturnEkp.SelectedItem = selected;
				}
				else
				{
					cbReturnEkp.SelectedItem = null;
				}
			}
		}

		#endregion

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool EnclosedReturnEnabled
		{
			get => cbEnclosedReturn.Checked;
			set => cbEnclosedReturn.Checked = value;
		}

		/// <summary>
		/// Clears the check box and the view model flag directly rather than waiting for the
		/// binding.
		/// </summary>
		public void UncheckedEnclosedReturn()
		{
			cbEnclosedReturn.Checked = false;
			DataSource.Enabled = false;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string EnclosedReturnReference
		{
			get => tbReference.Text;
			set => tbReference.Text = value;
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EnclosedReturnViewModel DataSource
		{
			get => _binder.DataSource;
			set
			{
				// Returns early for the same instance, so the handler is not subscribed twice.
				if (_binder.DataSource == value)
				{
					return;
				}

				if (_binder.DataSource != null)
				{
					_binder.DataSource.PropertyChanged -= ViewModelOnPropertyChanged;
				}

				/*
				 * Bindings mit berechneten Namenslisten, ComboBoxen
				 * DATASOURCE MIT LEEREN LISTEN BINDEN!!!
				 */
				InitializeComboBoxBindings();

				InitializeBindings();

				// The bindings must be registered before the view model is assigned to the binder.
				_binder.DataSource = value;
				_binder.DataSource.PropertyChanged += ViewModelOnPropertyChanged;

				/*
				 * HIER IMMER ALS LETZTEN SCHRITT AUSFÜHREN!!!
				 */
				_binder.DataSource.LoadEkp();
			}
		}

		private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (sender is not EnclosedReturnViewModel viewModel)
			{
				return;
			}

			// Only list replacement is handled here, because the binder covers the other
			// properties.
			if (e.PropertyName.Equals(nameof(EnclosedReturnViewModel.AvailableReturnEkpList)))
			{
				_returnEkpListBindingHelper.DataSource = viewModel.AvailableReturnEkpList;
			}
		}

		public void InitializeLocalizations()
		{
			lblReference.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_EnclosedReturnControl_lblReference_Text;
			cbEnclosedReturn.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_EnclosedReturnControl_cbEnclosedReturn_Text;
			btnReference.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_EnclosedReturnControl_btnReference_Text;
			lblRetoureEkp.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_ProductControl_lblRetoureEkp_Text;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// The table has three columns: an auto-sized label, a stretching input and a 40-pixel
		/// "..." button. Row 0 holds the EKP combo and row 1 holds the reference text box.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbEnclosedReturn = new CheckGroupBox();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.btnReference = new Button();
			this.lblReference = new Label();
			this.tbReference = new TextBox();
			this.cbReturnEkp = new ComboBox();
			this.lblRetoureEkp = new Label();
			this.btnInvoiceNumber = new Button();
			((ISupportInitialize)this.errorProvider1).BeginInit();
			this.cbEnclosedReturn.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbEnclosedReturn
			// 
			this.cbEnclosedReturn.Controls.Add(this.tableLayoutPanel1);
			this.cbEnclosedReturn.Dock = DockStyle.Fill;
			this.cbEnclosedReturn.Location = new Point(0, 0);
			this.cbEnclosedReturn.Margin = new Padding(2);
			this.cbEnclosedReturn.Name = "cbEnclosedReturn";
			this.cbEnclosedReturn.Padding = new Padding(2);
			this.cbEnclosedReturn.Size = new Size(188, 43);
			this.cbEnclosedReturn.TabIndex = 12;
			this.cbEnclosedReturn.TabStop = false;
			this.cbEnclosedReturn.Text = "Nationale Beilegeretoure";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
			this.tableLayoutPanel1.Controls.Add(this.cbReturnEkp, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblRetoureEkp, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnInvoiceNumber, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnReference, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblReference, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.tbReference, 1, 1);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(2, 15);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new Size(184, 26);
			this.tableLayoutPanel1.TabIndex = 12;
			// 
			// btnReference
			// 
			this.btnReference.BackgroundImageLayout = ImageLayout.None;
			this.btnReference.Dock = DockStyle.Fill;
			this.btnReference.Name = "btnReference";
			this.btnReference.Size = new Size(34, 20);
			this.btnReference.TabIndex = 4;
			this.btnReference.Text = "...";
			this.btnReference.UseVisualStyleBackColor = true;
			this.btnReference.Click += new EventHandler(this.btnReference_Click);
			// 
			// lblReference
			// 
			this.lblReference.AutoSize = true;
			this.lblReference.Dock = DockStyle.Fill;
			this.lblReference.Location = new Point(2, 0);
			this.lblReference.Margin = new Padding(2, 0, 2, 0);
			this.lblReference.Name = "lblReference";
			this.lblReference.Size = new Size(53, 26);
			this.lblReference.TabIndex = 0;
			this.lblReference.Text = "Referenz:";
			this.lblReference.TextAlign = ContentAlignment.MiddleRight;
			// 
			// cbReturnEkp
			// 
			this.cbReturnEkp.Dock = DockStyle.Fill;
			this.cbReturnEkp.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbReturnEkp.FormattingEnabled = true;
			this.cbReturnEkp.Margin = new Padding(3, 2, 3, 2);
			this.cbReturnEkp.Name = "cbReturnEkp";
			this.cbReturnEkp.Size = new Size(81, 20);
			// 
			// lblRetoureEkp
			// 
			this.lblRetoureEkp.AutoSize = true;
			this.lblRetoureEkp.Dock = DockStyle.Fill;
			this.lblRetoureEkp.Location = new Point(3, 64);
			this.lblRetoureEkp.Name = "lblRetoureEkp";
			this.lblRetoureEkp.Size = new Size(203, 26);
			this.lblRetoureEkp.TabIndex = 3;
			this.lblRetoureEkp.Text = "Retoure-Abrechnungsnummer:";
			this.lblRetoureEkp.TextAlign = ContentAlignment.MiddleRight;
			// 
			// btnInvoiceNumber
			// 
			this.btnInvoiceNumber.Dock = DockStyle.Fill;
			this.btnInvoiceNumber.Margin = new Padding(4);
			this.btnInvoiceNumber.Name = "btnInvoiceNumber";
			this.btnInvoiceNumber.Size = new Size(34, 20);
			this.btnInvoiceNumber.Text = "...";
			this.btnInvoiceNumber.UseVisualStyleBackColor = true;
			this.btnInvoiceNumber.Click += new EventHandler(this.btnInvoiceNumber_Click);
			// 
			// tbReference
			// 
			this.tbReference.Dock = DockStyle.Fill;
			this.tbReference.Name = "tbReference";
			this.tbReference.Size = new Size(81, 20);
			this.tbReference.TabIndex = 1;
			// 
			// EnclosedReturnControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.cbEnclosedReturn);
			this.Margin = new Padding(2);
			this.Name = "EnclosedReturnControl";
			this.Size = new Size(188, 43);
			((ISupportInitialize)this.errorProvider1).EndInit();
			this.cbEnclosedReturn.ResumeLayout(false);
			this.cbEnclosedReturn.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
