/*
 * Lets the user edit a PreisanfrageFilter for the price request list with three search boxes, a
 * checkbox and a period picker. An ObjectBinder ties each control to one filter property. The
 * buttons and the Search events of the search boxes call ClearFilter or Refresh on the bound
 * filter. The designer code builds the layout first. Then the constructor creates the binder,
 * binds the properties and assigns the search fields, in that order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using JetBrains.Annotations;
using talteNor.Binding;
using privaNix;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Einkaufsverwaltung;
using prireTec.BusinessLayer.Einkaufsverwaltung.Preisanfragenliste;

namespace melveFen.Forms.Einkaufsverwaltung.Preisanfragenliste.Forms
{
	[ToolboxItem(false)]
	public class FilterControl : cylatroUserControl
	{
		private readonly ObjectBinder<FilterControl, PreisanfrageFilter> _binder;
		private System.ComponentModel.IContainer components;
		private ErrorProvider errorProvider;
		private EinkaufZeitraumPicker picZeitraum;
		private TableLayoutPanel tableLayoutPanel1;
		private CustomizableSearchTextBox txtVorgangSuche;
		private CustomizableSearchTextBox txtPositionSuche;
		private FlowLayoutPanel flowLayoutPanel1;
		private Button btnRefresh;
		private Button btnClear;
		private CheckBox chkNurUnbestaetigt;
		private CustomizableSearchTextBox txtLieferantSuche;

		public FilterControl()
		{
			InitializeComponent();

			// The binder is created before the DesignMode check so DataSource always has a binder
			// to forward to, even in the designer.
			_binder = new ObjectBinder<FilterControl, PreisanfrageFilter>(this, errorProvider);

			// DesignMode is false inside a constructor even when hosted by the designer, so this
			// guard only skips the setup once the control is sited; the bindings and search fields
			// must not run against designer instances.
			if (!DesignMode)
			{
				InitBindings();

				// InitializeComponent sets SearchFields to null on all three boxes, so the real
				// field sets are assigned here, after it has run.
				txtLieferantSuche.SearchFields = LieferantSuchfeld.Preisanfragenliste;
				txtVorgangSuche.SearchFields = VorgangSuchfeld.Preisanfrageliste;
				txtPositionSuche.SearchFields = PositionSuchfeld.Preisanfrageliste;
			}
		}

		#region Properties

		/// <summary>
		/// Passes straight through to the binder, which holds the filter that the bindings and all
		/// three handlers work on.
		/// </summary>
		internal PreisanfrageFilter DataSource
		{
			get => _binder.DataSource;
			set => _binder.DataSource = value;
		}

		/// <summary>
		/// These private wrappers give the binder one property per control to name in its
		/// expressions. A search box may yield a null parameter.
		/// </summary>
		[CanBeNull]
		private SearchParameter Vorgang
		{
			get => txtVorgangSuche.Parameter;
			set => txtVorgangSuche.Parameter = value;
		}

		[CanBeNull]
		private SearchParameter Lieferant
		{
			get => txtLieferantSuche.Parameter;
			set => txtLieferantSuche.Parameter = value;
		}

		[CanBeNull]
		private SearchParameter Position
		{
			get => txtPositionSuche.Parameter;
			set => txtPositionSuche.Parameter = value;
		}

		private bool NurUnbestaetigte
		{
			get => chkNurUnbestaetigt.Checked;
			set => chkNurUnbestaetigt.Checked = value;
		}

		private EinkaufZeitraum Zeitraum
		{
			get => picZeitraum.Value;
			set => picZeitraum.Value = value;
		}

		#endregion
		
		private void InitBindings()
		{
			// Each binding pairs a filter property with the control property it mirrors; the third
			// argument is the control the error provider marks on a binding error.
			_binder.Bind(f => f.VorgangSuche, c => c.Vorgang, txtVorgangSuche);
			_binder.Bind(f => f.LieferantSuche, c => c.Lieferant, txtLieferantSuche);
			_binder.Bind(f => f.PositionSuche, c => c.Position, txtPositionSuche);
			_binder.Bind(f => f.NurUnbestaetigte, c => c.NurUnbestaetigte, chkNurUnbestaetigt);
			_binder.Bind(f => f.Zeitraum, c => c.Zeitraum, picZeitraum);
		}

		/// <summary>
		/// DataSource must be assigned before any button is clicked, or these handlers throw.
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e)
		{
			DataSource.ClearFilter();
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			DataSource.Refresh();
		}

		/// <summary>
		/// Only the Vorgang, Lieferant and Position search boxes raise this on Search; the
		/// checkbox and the date picker do not trigger a refresh here.
		/// </summary>
		private void OnBindingChanged(object sender, EventArgs e)
		{
			DataSource.Refresh();
		}

		/// <summary>
		/// The components container owns the ErrorProvider, so disposing the container here
		/// releases the provider along with the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and places the controls while layout is suspended until all are added. It hooks
		/// the Search event of each search box to OnBindingChanged and the Click of each button to
		/// its handler.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FilterControl));
			picZeitraum = new EinkaufZeitraumPicker();
			errorProvider = new ErrorProvider(components);
			tableLayoutPanel1 = new TableLayoutPanel();
			txtLieferantSuche = new CustomizableSearchTextBox();
			txtVorgangSuche = new CustomizableSearchTextBox();
			txtPositionSuche = new CustomizableSearchTextBox();
			flowLayoutPanel1 = new FlowLayoutPanel();
			btnRefresh = new Button();
			btnClear = new Button();
			chkNurUnbestaetigt = new CheckBox();
			((ISupportInitialize)(errorProvider)).BeginInit();
			tableLayoutPanel1.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// picZeitraum
			// 
			picZeitraum.AutoSize = true;
			picZeitraum.Dock = DockStyle.Fill;
			picZeitraum.Location = new Point(1190, 0);
			picZeitraum.Margin = new Padding(0);
			picZeitraum.Name = "picZeitraum";
			tableLayoutPanel1.SetRowSpan(picZeitraum, 2);
			picZeitraum.Size = new Size(150, 56);
			picZeitraum.TabIndex = 14;
			// 
			// errorProvider
			// 
			errorProvider.ContainerControl = this;
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.AutoSize = true;
			tableLayoutPanel1.ColumnCount = 9;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
			tableLayoutPanel1.Controls.Add(txtLieferantSuche, 1, 0);
			tableLayoutPanel1.Controls.Add(picZeitraum, 8, 0);
			tableLayoutPanel1.Controls.Add(txtVorgangSuche, 0, 0);
			tableLayoutPanel1.Controls.Add(txtPositionSuche, 2, 0);
			tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 4, 0);
			tableLayoutPanel1.Controls.Add(chkNurUnbestaetigt, 0, 1);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new Point(0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 2;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			tableLayoutPanel1.Size = new Size(1340, 56);
			tableLayoutPanel1.TabIndex = 0;
			// 
			// txtLieferantSuche
			// 
			txtLieferantSuche.AllowExactSearch = true;
			txtLieferantSuche.CueText = "Lieferant-Suche";
			txtLieferantSuche.Dock = DockStyle.Fill;
			txtLieferantSuche.Location = new Point(169, 3);
			txtLieferantSuche.Name = "txtLieferantSuche";
			txtLieferantSuche.SearchFields = null;
			txtLieferantSuche.Size = new Size(160, 20);
			txtLieferantSuche.TabIndex = 27;
			txtLieferantSuche.Search += OnBindingChanged;
			// 
			// txtVorgangSuche
			// 
			txtVorgangSuche.AllowExactSearch = true;
			txtVorgangSuche.CueText = "Vorgang-Suche";
			txtVorgangSuche.Dock = DockStyle.Fill;
			txtVorgangSuche.Location = new Point(3, 3);
			txtVorgangSuche.Name = "txtVorgangSuche";
			txtVorgangSuche.SearchFields = null;
			txtVorgangSuche.Size = new Size(160, 20);
			txtVorgangSuche.TabIndex = 21;
			txtVorgangSuche.Search += OnBindingChanged;
			// 
			// txtPositionSuche
			// 
			txtPositionSuche.AllowExactSearch = true;
			txtPositionSuche.CueText = "Position-Suche";
			txtPositionSuche.Dock = DockStyle.Fill;
			txtPositionSuche.Location = new Point(335, 3);
			txtPositionSuche.Name = "txtPositionSuche";
			txtPositionSuche.SearchFields = null;
			txtPositionSuche.Size = new Size(160, 20);
			txtPositionSuche.TabIndex = 23;
			txtPositionSuche.Search += OnBindingChanged;
			// 
			// flowLayoutPanel1
			// 
			flowLayoutPanel1.Controls.Add(btnRefresh);
			flowLayoutPanel1.Controls.Add(btnClear);
			flowLayoutPanel1.Dock = DockStyle.Fill;
			flowLayoutPanel1.Location = new Point(498, 0);
			flowLayoutPanel1.Margin = new Padding(0);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new Size(166, 28);
			flowLayoutPanel1.TabIndex = 25;
			// 
			// btnRefresh
			// 
			btnRefresh.BackColor = SystemColors.Control;
			btnRefresh.Image = Properties.Resources.refresh;
			btnRefresh.Location = new Point(3, 3);
			btnRefresh.Name = "btnRefresh";
			btnRefresh.Size = new Size(20, 21);
			btnRefresh.TabIndex = 24;
			btnRefresh.TextAlign = ContentAlignment.MiddleRight;
			btnRefresh.UseVisualStyleBackColor = true;
			btnRefresh.Click += btnRefresh_Click;
			// 
			// btnClear
			// 
			btnClear.BackColor = SystemColors.Control;
			btnClear.Image = ((Image)(resources.GetObject("btnClear.Image")));
			btnClear.Location = new Point(29, 3);
			btnClear.Name = "btnClear";
			btnClear.Size = new Size(20, 21);
			btnClear.TabIndex = 13;
			btnClear.TextAlign = ContentAlignment.MiddleRight;
			btnClear.UseVisualStyleBackColor = true;
			btnClear.Click += btnClear_Click;
			// 
			// chkNurUnbestaetigt
			// 
			chkNurUnbestaetigt.AutoSize = true;
			chkNurUnbestaetigt.Dock = DockStyle.Fill;
			chkNurUnbestaetigt.Location = new Point(3, 31);
			chkNurUnbestaetigt.Name = "chkNurUnbestaetigt";
			chkNurUnbestaetigt.Size = new Size(160, 22);
			chkNurUnbestaetigt.TabIndex = 26;
			chkNurUnbestaetigt.Text = "Nur Unbestätigte";
			chkNurUnbestaetigt.UseVisualStyleBackColor = true;
			// 
			// FilterControl
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tableLayoutPanel1);
			Name = "FilterControl";
			Size = new Size(1340, 56);
			((ISupportInitialize)(errorProvider)).EndInit();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			flowLayoutPanel1.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
