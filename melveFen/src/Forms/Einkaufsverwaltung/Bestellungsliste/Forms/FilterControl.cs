/*
 * Shows a filter bar for an order list and connects it to a BestellungFilter business object
 * through an ObjectBinder. Each private property wraps the value of one child control: the
 * checkbox, the period picker, the four search boxes, and the visibility of the customer box.
 * InitBindings pairs each of these properties with a filter property, and the getters and setters
 * give the binder a way to move values between the two. The buttons and the search boxes never
 * read the controls themselves; they call Refresh or ClearFilter on the bound filter. The order of
 * setup matters: InitializeComponent runs first, then the binder is created, then the bindings are
 * made, and only then does the owner assign DataSource.
 */
#pragma warning disable
using System;

#pragma warning restore CS1591

namespace melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms {
	/// <summary>
	/// Filtersteuerelement zum Filtern in der Bestellungsliste
	/// </summary>
	[global::System.ComponentModel.ToolboxItem(false)]
	public class FilterControl : global::privaNix.cylatroUserControl {
		/// <summary>
		/// Created once in the constructor and never replaced. It is the only holder of the current
		/// filter, and its generic arguments name this control first and the filter type second.
		/// </summary>
		private readonly global::talteNor.Binding.ObjectBinder<global::melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl, global::prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter> objectBinder;
		/// <summary>
		/// Created first in InitializeComponent so that errorProvider can be registered with it.
		/// Dispose releases everything registered in it.
		/// </summary>
		private global::System.ComponentModel.IContainer components;
		/// <summary>
		/// Its ContainerControl is this control, and the binder shows binding errors through it
		/// next to the control listed in each Bind call.
		/// </summary>
		private global::System.Windows.Forms.ErrorProvider errorProvider;
		/// <summary>
		/// Placed in layout column 8 and spans both rows. Its Value is the only storage for the
		/// period.
		/// </summary>
		private global::privaNix.EinkaufZeitraumPicker dateTimePicker;
		private global::System.Windows.Forms.TableLayoutPanel FilterLayoutPanel;
		/// <summary>
		/// Like the other three search boxes, its Search event goes to ZeitraumSelect_Search, and
		/// it gets its SearchFields only in the constructor.
		/// </summary>
		private global::privaNix.CustomizableSearchTextBox VorgangSuche;
		private global::privaNix.CustomizableSearchTextBox KundenSuche;
		private global::privaNix.CustomizableSearchTextBox PositionSuche;
		/// <summary>
		/// A flow panel that holds RefreshButton followed by ResetButton, with zero margin, in
		/// column 4 of the first row.
		/// </summary>
		private global::System.Windows.Forms.FlowLayoutPanel ButtonLayoutPanel;
		/// <summary>
		/// Its Click is wired to Suchen_Click.
		/// </summary>
		private global::System.Windows.Forms.Button RefreshButton;
		/// <summary>
		/// Its Click is wired to Zurücksetzen_Click. Its image comes from the resource manager,
		/// while RefreshButton's image comes from the project resources.
		/// </summary>
		private global::System.Windows.Forms.Button ResetButton;
		/// <summary>
		/// The only control in the second row. Its Checked state is the only storage for the
		/// unconfirmed-only flag.
		/// </summary>
		private global::System.Windows.Forms.CheckBox NurUnbestaetigteCheckbox;
		private global::privaNix.CustomizableSearchTextBox LieferantenSuche;
		/// <summary>
		/// Initialisiert eine neue Instanz von <see cref="T:melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl" />.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FilterControl() {
			// Every child control and the errorProvider are created here, and the lines that
			// follow dereference them. Moving this call later would cause null references.
			this.InitializeComponent();
			// The binder is created after InitializeComponent because it needs the errorProvider
			// that InitializeComponent creates. It ties this control's properties to a
			// BestellungFilter and reports binding errors through that provider.
			this.objectBinder = new global::talteNor.Binding.ObjectBinder<global::melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl, global::prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter>(this, this.errorProvider);
			// Bindings and search fields are set up only at run time. In the designer there is no
			// filter object to bind to, and the business-layer search field lists should not be
			// loaded there.
			if (!this.DesignMode) {
				// The bindings must exist before DataSource is assigned, so that assigning a
				// BestellungFilter fills every bound control from it.
				this.InitBindings();
				// The designer code leaves SearchFields null on all four search boxes. These
				// assignments are the only place the boxes get their field lists, and they happen
				// only outside design mode.
				this.LieferantenSuche.SearchFields = (global::System.Collections.IList)global::prireTec.BusinessLayer.Einkaufsverwaltung.LieferantSuchfeld.Bestellungsliste;
				this.VorgangSuche.SearchFields = (global::System.Collections.IList)global::prireTec.BusinessLayer.Einkaufsverwaltung.VorgangSuchfeld.Bestellungsliste;
				// The customer box gets its field list even when the filter's ShowKundenSuche
				// binding will later hide it.
				this.KundenSuche.SearchFields = (global::System.Collections.IList)global::prireTec.BusinessLayer.Einkaufsverwaltung.KundeSuchfeld.Bestellungsliste;
				this.PositionSuche.SearchFields = (global::System.Collections.IList)global::prireTec.BusinessLayer.Einkaufsverwaltung.PositionSuchfeld.Bestellungsliste;
			}
		}

		/// <summary>
		/// This is the BestellungFilter shown by the control, and it is held only by the binder.
		/// The click and search handlers dereference it without a null check, so a filter must be
		/// assigned before the user can press a button or start a search.
		/// </summary>
		internal global::prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter DataSource {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				// Nothing is cached in this control, so a read returns whatever the binder holds
				// at that moment.
				return this.objectBinder.DataSource;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				// Assignment is handed straight to the binder. Because the constructor has already
				// run InitBindings, a new filter reaches all bound controls through the binder.
				this.objectBinder.DataSource = value;
			}
		}
		/// <summary>
		/// The period is held only in the picker. The filter reads and writes it through this
		/// property, using the binding on fm.Zeitraum.
		/// </summary>
		private global::prireTec.BusinessLayer.Einkaufsverwaltung.EinkaufZeitraum Zeitraum {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				// Returns the picker's current value as is, so the filter gets exactly what the
				// user selected.
				return this.dateTimePicker.Value;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				this.dateTimePicker.Value = value;
			}
		}
		/// <summary>
		/// Bound to fm.NurUnbestaetigte, with the checkbox as its error target. The checkbox is the
		/// only place the value lives.
		/// </summary>
		private bool NurUnbestaetigte {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				// Returns the live Checked state, so a read always reflects the latest click.
				return this.NurUnbestaetigteCheckbox.Checked;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				this.NurUnbestaetigteCheckbox.Checked = value;
			}
		}
		/// <summary>
		/// The search properties may be null when the box holds no search. Code that reads them
		/// from the filter must handle null.
		/// </summary>
		[global::JetBrains.Annotations.CanBeNull]
		private global::prireTec.BusinessLayer.SearchParameter Lieferant {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				// The box's Parameter is returned directly, with no copy or conversion in this
				// class.
				return this.LieferantenSuche.Parameter;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				this.LieferantenSuche.Parameter = value;
			}
		}
		/// <summary>
		/// Uses the same pattern as Lieferant. Vorgang is bound to fm.VorgangSuche and reads the
		/// Parameter of VorgangSuche.
		/// </summary>
		[global::JetBrains.Annotations.CanBeNull]
		private global::prireTec.BusinessLayer.SearchParameter Vorgang {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.VorgangSuche.Parameter;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				this.VorgangSuche.Parameter = value;
			}
		}
		/// <summary>
		/// Bound to fm.PositionSuche and backed by PositionSuche.
		/// </summary>
		[global::JetBrains.Annotations.CanBeNull]
		private global::prireTec.BusinessLayer.SearchParameter Position {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.PositionSuche.Parameter;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				this.PositionSuche.Parameter = value;
			}
		}
		/// <summary>
		/// Bound to fm.KundeSuche and backed by KundenSuche. It is still readable while
		/// ShowKundenSuche hides the box.
		/// </summary>
		[global::JetBrains.Annotations.CanBeNull]
		private global::prireTec.BusinessLayer.SearchParameter Kunde {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.KundenSuche.Parameter;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				this.KundenSuche.Parameter = value;
			}
		}
		/// <summary>
		/// This sets the Visible flag of the customer box only, and its column in FilterLayoutPanel
		/// is left in place.
		/// </summary>
		private bool ShowKundenSuche {
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				// The Control.Visible getter in Windows Forms also returns false while this
				// control or one of its parents is hidden. The binder can therefore read false
				// here even though the filter holds true.
				return ((global::System.Windows.Forms.Control)this.KundenSuche).Visible;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				((global::System.Windows.Forms.Control)this.KundenSuche).Visible = value;
			}
		}
		/// <summary>
		/// Called only from the constructor and only outside design mode. It makes seven pairings,
		/// one per filter property that the bar shows.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitBindings() {
			// Each Bind call pairs a filter property with the matching property of this control.
			// The control array names the control that takes the error mark for that binding.
			this.objectBinder.Bind<bool>((global::System.Linq.Expressions.Expression<global::System.Func<global::prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter, bool>>)((global::prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter fm) => fm.NurUnbestaetigte), (global::System.Linq.Expressions.Expression<global::System.Func<global::melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl, bool>>)((global::melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl c) => c.NurUnbestaetigte), (global::System.Windows.Forms.Control[])(new global::System.Windows.Forms.Control[1] {
				(global::System.Windows.Forms.Control)this.NurUnbestaetigteCheckbox
			}));
			// Errors for the period binding are marked on the picker itself, which spans both
			// layout rows.
			this.objectBinder.Bind<global::prireTec.BusinessLayer.Einkaufsverwaltung.EinkaufZeitraum>((global::System.Linq.Expressions.Expression<global::System.Func<global::prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter, global::prireTec.BusinessLayer.Einkaufsverwaltung.EinkaufZeitraum>>)((global::prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter fm) => fm.Zeitraum), (global::System.Linq.Expressions.Expression<global::System.Func<global::melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl, global::prireTec.BusinessLayer.Einkaufsverwaltung.EinkaufZeitraum>>)((global::melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl c) => c.Zeitraum), (global::System.Windows.Forms.Control[])(new global::System.Windows.Forms.Control[1] {
				(global::System.Windows.Forms.Control)this.dateTimePicker
			}));
			// The filter and control member names differ here, fm.LieferantSuche against
			// c.Lieferant. The pairing comes from the two expression lambdas, which the binder can
			// inspect, not from matching names.
			this.objectBinder.Bind<global::prireTec.BusinessLayer.SearchParameter>((global::System.Linq.Expressions.Expression<global::System.Func<global::prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter, global::prireTec.BusinessLayer.SearchParameter>>)((global::prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter fm) => fm.LieferantSuche), (global::System.Linq.Expressions.Expression<global::System.Func<global::melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl, global::prireTec.BusinessLayer.SearchParameter>>)((global::melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl c) => c.Lieferant), (global::System.Windows.Forms.Control[])(new global::System.Windows.Forms.Control[1] {
				(global::System.Windows.Forms.Control)this.LieferantenSuche
			}));
			// The names differ again here: fm.KundeSuche is paired with c.Kunde.
			this.objectBinder.Bind<global::prireTec.BusinessLayer.SearchParameter>((global::System.Linq.Expressions.Expression<global::System.Func<global::prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter, global::prireTec.BusinessLayer.SearchParameter>>)((global::prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter fm) => fm.KundeSuche), (global::System.Linq.Expressions.Expression<global::System.Func<global::melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl, global::prireTec.BusinessLayer.SearchParameter>>)((global::melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl c) => c.Kunde), (global::System.Windows.Forms.Control[])(new global::System.Windows.Forms.Control[1] {
				(global::System.Windows.Forms.Control)this.KundenSuche
			}));
			// KundenSuche is bound twice, once for its value and once for its visibility, so the
			// filter object decides whether customer search is shown.
			this.objectBinder.Bind<bool>((global::System.Linq.Expressions.Expression<global::System.Func<global::prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter, bool>>)((global::prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter fm) => fm.ShowKundenSuche), (global::System.Linq.Expressions.Expression<global::System.Func<global::melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl, bool>>)((global::melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl c) => c.ShowKundenSuche), (global::System.Windows.Forms.Control[])(new global::System.Windows.Forms.Control[1] {
				(global::System.Windows.Forms.Control)this.KundenSuche
			}));
			// fm.PositionSuche is paired with c.Position, and errors are marked on PositionSuche.
			this.objectBinder.Bind<global::prireTec.BusinessLayer.SearchParameter>((global::System.Linq.Expressions.Expression<global::System.Func<global::prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter, global::prireTec.BusinessLayer.SearchParameter>>)((global::prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter fm) => fm.PositionSuche), (global::System.Linq.Expressions.Expression<global::System.Func<global::melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl, global::prireTec.BusinessLayer.SearchParameter>>)((global::melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl c) => c.Position), (global::System.Windows.Forms.Control[])(new global::System.Windows.Forms.Control[1] {
				(global::System.Windows.Forms.Control)this.PositionSuche
			}));
			// fm.VorgangSuche is paired with c.Vorgang. This is the last binding made.
			this.objectBinder.Bind<global::prireTec.BusinessLayer.SearchParameter>((global::System.Linq.Expressions.Expression<global::System.Func<global::prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter, global::prireTec.BusinessLayer.SearchParameter>>)((global::prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter fm) => fm.VorgangSuche), (global::System.Linq.Expressions.Expression<global::System.Func<global::melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl, global::prireTec.BusinessLayer.SearchParameter>>)((global::melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl c) => c.Vorgang), (global::System.Windows.Forms.Control[])(new global::System.Windows.Forms.Control[1] {
				(global::System.Windows.Forms.Control)this.VorgangSuche
			}));
		}

		/// <summary>
		/// Wired to ResetButton.Click. This handler does not call Refresh itself.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Zurücksetzen_Click(object sender, EventArgs e) {
			// Clearing goes through the filter object rather than the controls. The boxes are
			// reset through the bindings, and the control keeps no filter state of its own.
			this.DataSource.ClearFilter();
		}

		/// <summary>
		/// Wired to RefreshButton.Click.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Suchen_Click(object sender, EventArgs e) {
			// The refresh button and pressing search in a box both end in the same Refresh call on
			// the filter.
			this.DataSource.Refresh();
		}

		/// <summary>
		/// In spite of its name, this handler is subscribed to the Search event of all four search
		/// boxes. No event of the picker is subscribed in this class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ZeitraumSelect_Search(object sender, global::System.EventArgs e) {
			// Performs the same Refresh as Suchen_Click, so a search from a box and the refresh
			// button lead to one path.
			this.DataSource.Refresh();
		}

		/// <summary>
		/// Releases the components container when disposing is true, then lets the base class
		/// finish.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing) {
			// The components container owns the errorProvider, so disposing it releases the
			// provider as well.
			if (disposing && this.components != null) {
				// Skipped when disposing is false or components is null, for example during
				// finalization.
				this.components.Dispose();
			}
			// In Windows Forms, the base Dispose also disposes the child controls, including the
			// layout panels, buttons and search boxes.
			base.Dispose(disposing);
		}

		/// <summary>
		/// FilterLayoutPanel declares RowCount 2 with rows at 50 percent each. VorgangSuche,
		/// LieferantenSuche, PositionSuche, KundenSuche and the buttons fill columns 0 to 4 of the
		/// first row. The checkbox sits below at column 0, row 1. The picker sits at column 8 and
		/// spans both rows. Column 7 takes the remaining width at 100 percent and pushes the picker
		/// to the right edge.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent() {
			this.components = (global::System.ComponentModel.IContainer)new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms.FilterControl));
			this.dateTimePicker = new global::privaNix.EinkaufZeitraumPicker();
			this.errorProvider = new global::System.Windows.Forms.ErrorProvider(this.components);
			this.FilterLayoutPanel = new global::System.Windows.Forms.TableLayoutPanel();
			this.LieferantenSuche = new global::privaNix.CustomizableSearchTextBox();
			this.VorgangSuche = new global::privaNix.CustomizableSearchTextBox();
			this.KundenSuche = new global::privaNix.CustomizableSearchTextBox();
			this.PositionSuche = new global::privaNix.CustomizableSearchTextBox();
			this.ButtonLayoutPanel = new global::System.Windows.Forms.FlowLayoutPanel();
			this.RefreshButton = new global::System.Windows.Forms.Button();
			this.ResetButton = new global::System.Windows.Forms.Button();
			this.NurUnbestaetigteCheckbox = new global::System.Windows.Forms.CheckBox();
			((global::System.ComponentModel.ISupportInitialize)this.errorProvider).BeginInit();
			this.FilterLayoutPanel.SuspendLayout();
			this.ButtonLayoutPanel.SuspendLayout();
			((global::System.Windows.Forms.Control)this).SuspendLayout();
			((global::System.Windows.Forms.Control)this.dateTimePicker).AutoSize = true;
			((global::System.Windows.Forms.Control)(object)this.dateTimePicker).Dock = global::System.Windows.Forms.DockStyle.Fill;
			((global::System.Windows.Forms.Control)this.dateTimePicker).Location = new global::System.Drawing.Point(1190, 0);
			((global::System.Windows.Forms.Control)this.dateTimePicker).Margin = new global::System.Windows.Forms.Padding(0);
			((global::System.Windows.Forms.Control)this.dateTimePicker).Name = "dateTimePicker";
			this.FilterLayoutPanel.SetRowSpan((global::System.Windows.Forms.Control)this.dateTimePicker, 2);
			((global::System.Windows.Forms.Control)this.dateTimePicker).Size = new global::System.Drawing.Size(150, 56);
			((global::System.Windows.Forms.Control)this.dateTimePicker).TabIndex = 9;
			((global::System.Windows.Forms.ErrorProvider)this.errorProvider).ContainerControl = (global::System.Windows.Forms.ContainerControl)this;
			this.FilterLayoutPanel.AutoSize = true;
			this.FilterLayoutPanel.ColumnCount = 9;
			this.FilterLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
			this.FilterLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
			this.FilterLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
			this.FilterLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
			this.FilterLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
			this.FilterLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
			this.FilterLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
			this.FilterLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
			this.FilterLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
			this.FilterLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 15f));
			this.FilterLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 15f));
			this.FilterLayoutPanel.Controls.Add((global::System.Windows.Forms.Control)this.LieferantenSuche, 1, 0);
			this.FilterLayoutPanel.Controls.Add((global::System.Windows.Forms.Control)(object)this.dateTimePicker, 8, 0);
			this.FilterLayoutPanel.Controls.Add((global::System.Windows.Forms.Control)this.VorgangSuche, 0, 0);
			this.FilterLayoutPanel.Controls.Add((global::System.Windows.Forms.Control)this.KundenSuche, 3, 0);
			this.FilterLayoutPanel.Controls.Add((global::System.Windows.Forms.Control)this.PositionSuche, 2, 0);
			this.FilterLayoutPanel.Controls.Add((global::System.Windows.Forms.Control)this.ButtonLayoutPanel, 4, 0);
			this.FilterLayoutPanel.Controls.Add((global::System.Windows.Forms.Control)this.NurUnbestaetigteCheckbox, 0, 1);
			this.FilterLayoutPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.FilterLayoutPanel.Location = new global::System.Drawing.Point(0, 0);
			this.FilterLayoutPanel.Name = "FilterLayoutPanel";
			this.FilterLayoutPanel.RowCount = 2;
			this.FilterLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.FilterLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.FilterLayoutPanel.Size = new global::System.Drawing.Size(1340, 56);
			this.FilterLayoutPanel.TabIndex = 0;
			this.LieferantenSuche.AllowExactSearch = true;
			this.LieferantenSuche.CueText = "Lief. Nummer/Name";
			((global::System.Windows.Forms.Control)(object)this.LieferantenSuche).Dock = global::System.Windows.Forms.DockStyle.Fill;
			((global::System.Windows.Forms.Control)this.LieferantenSuche).Location = new global::System.Drawing.Point(169, 3);
			((global::System.Windows.Forms.Control)this.LieferantenSuche).Name = "LieferantenSuche";
			this.LieferantenSuche.SearchFields = null;
			((global::System.Windows.Forms.Control)this.LieferantenSuche).Size = new global::System.Drawing.Size(160, 20);
			((global::System.Windows.Forms.Control)this.LieferantenSuche).TabIndex = 2;
			this.LieferantenSuche.Search += new global::System.EventHandler<global::System.EventArgs>(this.ZeitraumSelect_Search);
			this.VorgangSuche.AllowExactSearch = true;
			this.VorgangSuche.CueText = "Vorgangsnummer";
			((global::System.Windows.Forms.Control)(object)this.VorgangSuche).Dock = global::System.Windows.Forms.DockStyle.Fill;
			((global::System.Windows.Forms.Control)this.VorgangSuche).Location = new global::System.Drawing.Point(3, 3);
			((global::System.Windows.Forms.Control)this.VorgangSuche).Name = "VorgangSuche";
			this.VorgangSuche.SearchFields = null;
			((global::System.Windows.Forms.Control)this.VorgangSuche).Size = new global::System.Drawing.Size(160, 20);
			((global::System.Windows.Forms.Control)this.VorgangSuche).TabIndex = 1;
			this.VorgangSuche.Search += new global::System.EventHandler<global::System.EventArgs>(this.ZeitraumSelect_Search);
			this.KundenSuche.AllowExactSearch = true;
			this.KundenSuche.CueText = "Kunden";
			((global::System.Windows.Forms.Control)(object)this.KundenSuche).Dock = global::System.Windows.Forms.DockStyle.Fill;
			((global::System.Windows.Forms.Control)this.KundenSuche).Location = new global::System.Drawing.Point(501, 3);
			((global::System.Windows.Forms.Control)this.KundenSuche).Name = "KundenSuche";
			this.KundenSuche.SearchFields = null;
			((global::System.Windows.Forms.Control)this.KundenSuche).Size = new global::System.Drawing.Size(160, 20);
			((global::System.Windows.Forms.Control)this.KundenSuche).TabIndex = 4;
			this.KundenSuche.Search += new global::System.EventHandler<global::System.EventArgs>(this.ZeitraumSelect_Search);
			this.PositionSuche.AllowExactSearch = true;
			this.PositionSuche.CueText = "Position";
			((global::System.Windows.Forms.Control)(object)this.PositionSuche).Dock = global::System.Windows.Forms.DockStyle.Fill;
			((global::System.Windows.Forms.Control)this.PositionSuche).Location = new global::System.Drawing.Point(335, 3);
			((global::System.Windows.Forms.Control)this.PositionSuche).Name = "PositionSuche";
			this.PositionSuche.SearchFields = null;
			((global::System.Windows.Forms.Control)this.PositionSuche).Size = new global::System.Drawing.Size(160, 20);
			((global::System.Windows.Forms.Control)this.PositionSuche).TabIndex = 3;
			this.PositionSuche.Search += new global::System.EventHandler<global::System.EventArgs>(this.ZeitraumSelect_Search);
			this.ButtonLayoutPanel.Controls.Add((global::System.Windows.Forms.Control)this.RefreshButton);
			this.ButtonLayoutPanel.Controls.Add((global::System.Windows.Forms.Control)this.ResetButton);
			this.ButtonLayoutPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.ButtonLayoutPanel.Location = new global::System.Drawing.Point(664, 0);
			this.ButtonLayoutPanel.Margin = new global::System.Windows.Forms.Padding(0);
			this.ButtonLayoutPanel.Name = "ButtonLayoutPanel";
			this.ButtonLayoutPanel.Size = new global::System.Drawing.Size(166, 28);
			this.ButtonLayoutPanel.TabIndex = 5;
			this.RefreshButton.BackColor = global::System.Drawing.SystemColors.Control;
			this.RefreshButton.Image = (global::System.Drawing.Image)global::melveFen.Properties.Resources.refresh;
			((global::System.Windows.Forms.Control)(object)this.RefreshButton).Location = new global::System.Drawing.Point(3, 3);
			((global::System.Windows.Forms.Control)this.RefreshButton).Name = "RefreshButton";
			((global::System.Windows.Forms.Control)this.RefreshButton).Size = new global::System.Drawing.Size(20, 21);
			((global::System.Windows.Forms.Control)this.RefreshButton).TabIndex = 6;
			this.RefreshButton.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this.RefreshButton.UseVisualStyleBackColor = true;
			((global::System.Windows.Forms.Control)this.RefreshButton).Click += new global::System.EventHandler(this.Suchen_Click);
			this.ResetButton.BackColor = global::System.Drawing.SystemColors.Control;
			this.ResetButton.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("ResetButton.BackgroundImage");
			((global::System.Windows.Forms.Control)(object)this.ResetButton).Location = new global::System.Drawing.Point(29, 3);
			((global::System.Windows.Forms.Control)this.ResetButton).Name = "ResetButton";
			((global::System.Windows.Forms.Control)this.ResetButton).Size = new global::System.Drawing.Size(20, 21);
			((global::System.Windows.Forms.Control)this.ResetButton).TabIndex = 7;
			this.ResetButton.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this.ResetButton.UseVisualStyleBackColor = true;
			((global::System.Windows.Forms.Control)this.ResetButton).Click += new global::System.EventHandler(this.Zurücksetzen_Click);
			this.NurUnbestaetigteCheckbox.AutoSize = true;
			this.NurUnbestaetigteCheckbox.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.NurUnbestaetigteCheckbox.Location = new global::System.Drawing.Point(3, 31);
			this.NurUnbestaetigteCheckbox.Name = "NurUnbestaetigteCheckbox";
			((global::System.Windows.Forms.Control)this.NurUnbestaetigteCheckbox).Size = new global::System.Drawing.Size(160, 22);
			((global::System.Windows.Forms.Control)this.NurUnbestaetigteCheckbox).TabIndex = 8;
			this.NurUnbestaetigteCheckbox.Text = "Nur unbestätigte";
			this.NurUnbestaetigteCheckbox.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add((global::System.Windows.Forms.Control)this.FilterLayoutPanel);
			((global::System.Windows.Forms.Control)(object)this).Name = "FilterControl";
			((global::System.Windows.Forms.Control)this).Size = new global::System.Drawing.Size(1340, 56);
			((global::System.ComponentModel.ISupportInitialize)this.errorProvider).EndInit();
			this.FilterLayoutPanel.ResumeLayout(performLayout: false);
			this.FilterLayoutPanel.PerformLayout();
			this.ButtonLayoutPanel.ResumeLayout(performLayout: false);
			((global::System.Windows.Forms.Control)this).ResumeLayout(performLayout: false);
			((global::System.Windows.Forms.Control)this).PerformLayout();
		}
	}
}
