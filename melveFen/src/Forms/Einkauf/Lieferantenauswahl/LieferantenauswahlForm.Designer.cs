using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Binder;

namespace melveFen.Forms.Einkauf.Lieferantenauswahl
{
	public sealed class LieferantenauswahlForm : BaseForm,
		IForm<LieferantenauswahlForm, LieferantenauswahlDataSource>,
		IUserControl<LieferantenauswahlForm, LieferantenauswahlDataSource>,
		IUserControlBase,
		IViewFor<LieferantenauswahlDataSource>
	{
		private readonly TypedDataListView<LieferantenAuswahlLieferant> _lieferantenListView;
		private IContainer components;
		private cylatroDialogHeader cylatroDialogHeader;
		private cylatroDialogFooter cylatroDialogFooter;
		private TableLayoutPanel mainLayoutPanel;
		private DataListView lieferantenListView;

		public LieferantenauswahlForm()
		{
			InitializeComponent();
			this.cylatroDialogFooter.AssignToForm(this);

			_lieferantenListView = new TypedDataListView<LieferantenAuswahlLieferant>(lieferantenListView);
			lieferantenListView.SelectionChanged += LieferantenListView_SelectionChanged;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public melveFen.Forms.Einkauf.Lieferantenauswahl.LieferantenauswahlDataSource DataSource
		{
			get => this.GetDataSource();
			set
			{
				this.SetDataSource(value);
				_lieferantenListView.DataSource = value?.LieferantenCollection;
			}
		}

		void LieferantenListView_SelectionChanged(object sender, EventArgs e)
		{
			if (DataSource == null)
			{
				return;
			}

			DataSource.SelectedLieferant = _lieferantenListView.SelectedItem;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(LieferantenauswahlForm));
			this.cylatroDialogHeader = new privaNix.cylatroDialogHeader();
			this.cylatroDialogFooter = new privaNix.cylatroDialogFooter();
			this.mainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.lieferantenListView = new CYLATRO.Common.Forms.ListView.DataListView();
			this.mainLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			//
			// cylatroDialogHeader
			//
			this.cylatroDialogHeader.Description = "Bitte wählen Sie einen Lieferanten aus.";
			this.cylatroDialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.cylatroDialogHeader.HelpText = "";
			this.cylatroDialogHeader.HelpUrl = null;
			this.cylatroDialogHeader.Location = new System.Drawing.Point(0, 0);
			this.cylatroDialogHeader.Margin = new System.Windows.Forms.Padding(0);
			this.cylatroDialogHeader.Name = "cylatroDialogHeader";
			this.cylatroDialogHeader.Size = new System.Drawing.Size(809, 41);
			this.cylatroDialogHeader.TabIndex = 0;
			this.cylatroDialogHeader.Text = "Lieferantenauswahl";
			//
			// cylatroDialogFooter
			//
			this.cylatroDialogFooter.BackColor = System.Drawing.SystemColors.Control;
			this.cylatroDialogFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("cylatroDialogFooter1.Buttons"));
			this.cylatroDialogFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("cylatroDialogFooter1.Buttons1"));
			this.cylatroDialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.cylatroDialogFooter.Location = new System.Drawing.Point(0, 465);
			this.cylatroDialogFooter.Margin = new System.Windows.Forms.Padding(2);
			this.cylatroDialogFooter.Name = "cylatroDialogFooter";
			this.cylatroDialogFooter.Size = new System.Drawing.Size(809, 34);
			this.cylatroDialogFooter.TabIndex = 1;
			this.cylatroDialogFooter.Text = "cylatroDialogFooter";
			//
			// mainLayoutPanel
			//
			this.mainLayoutPanel.ColumnCount = 1;
			this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
			this.mainLayoutPanel.Controls.Add(this.lieferantenListView, 0, 0);
			this.mainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainLayoutPanel.Location = new System.Drawing.Point(0, 41);
			this.mainLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
			this.mainLayoutPanel.Name = "mainLayoutPanel";
			this.mainLayoutPanel.RowCount = 1;
			this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this.mainLayoutPanel.Size = new System.Drawing.Size(809, 424);
			this.mainLayoutPanel.TabIndex = 2;
			//
			// lieferantenListView
			//
			this.lieferantenListView.AllowRearrangingDragAndDrop = false;
			this.lieferantenListView.AutoSelectAddedItem = true;
			this.lieferantenListView.AutoSelectFirstItem = true;
			this.lieferantenListView.AutoSelectNextItemAfterRemoval = true;
			this.lieferantenListView.CheckBoxes = false;
			this.lieferantenListView.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
			this.lieferantenListView.DataMember = "";
			this.lieferantenListView.DataSource = null;
			this.lieferantenListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lieferantenListView.EditCommand = null;
			this.lieferantenListView.EmptyListMessage = "Keine Lieferanten vorhanden.";
			this.lieferantenListView.Filter = null;
			this.lieferantenListView.InfoText = null;
			this.lieferantenListView.IsLoading = false;
			this.lieferantenListView.Location = new System.Drawing.Point(3, 3);
			this.lieferantenListView.MultiSelect = false;
			this.lieferantenListView.Name = "lieferantenListView";
			this.lieferantenListView.RemoveCommand = null;
			this.lieferantenListView.SelectedItem = null;
			this.lieferantenListView.Size = new System.Drawing.Size(803, 418);
			this.lieferantenListView.TabIndex = 0;
			//
			// LieferantenauswahlForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(809, 499);
			this.Controls.Add(this.mainLayoutPanel);
			this.Controls.Add(this.cylatroDialogFooter);
			this.Controls.Add(this.cylatroDialogHeader);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "LieferantenauswahlForm";
			this.Text = "Lieferantenauswahl";
			this.mainLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
