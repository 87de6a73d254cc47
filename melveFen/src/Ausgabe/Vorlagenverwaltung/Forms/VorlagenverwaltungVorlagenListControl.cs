/*
 * Shows the templates of a VorlagenverwaltungVorlagenList in a list view and exposes one element
 * action per command (add, import, delete, edit, export, mail edit, save edit) for the hosting
 * code to handle. Setting DataSource hands the list to the typed list view and rebuilds both add
 * menus from the list's standard templates. InitializeBinding points each selection-based action
 * at the list view's current selection and binds the action to its buttons and menu items. For
 * each of these actions, the first lambda passed to ActionFactory.Create turns the selection into
 * the action's value and the second lambda is a condition on that value. Add is fired from the
 * generated template menu items, and import takes its value from ElementFactory, so neither uses
 * the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using melveFen.Forms.Binder;
using melveFen.Properties;
using CYLATRO.Ausgabe.Vorlagen.Standardvorlagen;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Shared.Extensions;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

[SuppressMessage("ReSharper", "InconsistentNaming")]
[ToolboxItem(false)]
internal sealed partial class VorlagenverwaltungVorlagenListControl : cylatroUserControl,
	privaNix.Dialog.IUserControl<VorlagenverwaltungVorlagenListControl, VorlagenverwaltungVorlagenList>
{
	/// <summary>
	/// Built without ActionFactory: the add action receives its argument from the menu items
	/// created in SetStandardvorlagen, and the import action receives it from ElementFactory.
	/// </summary>
	private readonly ElementAction<VorlagenverwaltungActionAddElementArgs> _actionAdd = new();
	private readonly ElementAction<VorlagenverwaltungActionImportElementArgs> _actionImport = new();
	private readonly ElementAction<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungActionArgs> _actionDelete;
	/// <summary>
	/// Edit and edit-select derive their value with SingleOrNull. The mail and save variants use
	/// FirstOrDefault instead, so they can treat a multi-selection differently.
	/// </summary>
	private readonly ElementAction<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungVorlage> _actionEdit;
	private readonly ElementAction<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungVorlage> _actionEditSelect;
	private readonly ElementAction<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungActionArgs> _actionExport;
	private readonly ElementAction<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungVorlage> _actionEditMail;
	private readonly ElementAction<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungVorlage> _actionEditMailSelect;
	private readonly ElementAction<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungVorlage> _actionEditSpeichern;
	private readonly ElementAction<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungVorlage>
		_actionEditSpeichernSelect;

	/// <summary>
	/// Typed wrapper over lvVorlagen; its SelectedItems is the source for every selection-based
	/// action.
	/// </summary>
	private readonly TypedDataListView<VorlagenverwaltungVorlage> _dlvVorlagen;

	public VorlagenverwaltungVorlagenListControl()
	{
		// Has to run first, because lvVorlagen and imageList1 are only created inside
		// InitializeComponent.
		InitializeComponent();
		InitializeimageList1();

		_dlvVorlagen = new TypedDataListView<VorlagenverwaltungVorlage>(lvVorlagen);

		// A null selection becomes an empty collection through "?? []". The condition Any()
		// therefore fails for both a null and an empty selection.
		_actionDelete = ActionFactory.Create<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungActionArgs>(
			list => new VorlagenverwaltungActionArgs(DataSource, [.. list ?? []]),
			args => args.Elemente.Any()
		);

		_actionEdit = ActionFactory.Create<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungVorlage>(
			list => list?.SingleOrNull(),
			data => data is not null
		);

		_actionEditSelect = ActionFactory.Create<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungVorlage>(
			list => list?.SingleOrNull(),
			data => data is not null
		);

		// Unlike delete, export requires exactly one element: with two rows selected,
		// Elemente.Length is 2 and the condition fails.
		_actionExport = ActionFactory.Create<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungActionArgs>(
			list => new VorlagenverwaltungActionArgs(DataSource, [.. list ?? []]),
			args => args.Elemente.Length == 1
		);

		// Called when the value is needed, so it captures whichever DataSource is current at that
		// moment and not the one at construction.
		_actionImport.ElementFactory = () => new VorlagenverwaltungActionImportElementArgs(DataSource);

		// FirstOrDefault takes the first of several selected templates. With three rows selected,
		// the first one is used; with none, the value is null and the condition fails.
		_actionEditMail = ActionFactory.Create<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungVorlage>(
			list => list?.FirstOrDefault(),
			data => data != null
		);

		_actionEditMailSelect = ActionFactory.Create<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungVorlage>(
			list => list?.FirstOrDefault(),
			data => data != null
		);

		_actionEditSpeichern = ActionFactory.Create<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungVorlage>(
			list => list?.FirstOrDefault(),
			data => data != null
		);

		_actionEditSpeichernSelect = ActionFactory.Create<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungVorlage>(
			list => list?.FirstOrDefault(),
			data => data != null
		);

		ActionFactory.Create<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungActionArgs>(
			list => new VorlagenverwaltungActionArgs(DataSource, [.. list ?? []])
		).Element = _dlvVorlagen.SelectedItems;
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public VorlagenverwaltungVorlagenList DataSource
	{
		get => this.GetDataSource<VorlagenverwaltungVorlagenListControl, VorlagenverwaltungVorlagenList>();
		set
		{
			// Stores the list with the binding infrastructure, then gives it to the list view.
			// With null, only these two steps run, so the add menus keep their previous entries.
			this.SetDataSource<VorlagenverwaltungVorlagenListControl, VorlagenverwaltungVorlagenList>(value);
			_dlvVorlagen.DataSource = value;

			if (value != null)
			{
				// Only the standard templates for this list's Vorlagentyp are offered in the add
				// menus.
				SetStandardvorlagen(value.GetStandardVorlagen(value.Vorlagentyp));
			}
		}
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public IElementAction<VorlagenverwaltungActionAddElementArgs> ActionAdd => _actionAdd;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public IElementAction<VorlagenverwaltungActionImportElementArgs> ActionImport => _actionImport;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public IElementAction<VorlagenverwaltungActionArgs> ActionDelete => _actionDelete;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public IElementAction<VorlagenverwaltungVorlage> ActionEdit => _actionEdit;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public IElementAction<VorlagenverwaltungVorlage> ActionEditMail => _actionEditMail;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public IElementAction<VorlagenverwaltungVorlage> ActionEditSpeichern => _actionEditSpeichern;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public IElementAction<VorlagenverwaltungActionArgs> ActionExport => _actionExport;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public IElementAction<VorlagenverwaltungVorlage> ActionEditSelect => _actionEditSelect;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public IElementAction<VorlagenverwaltungVorlage> ActionEditMailSelect => _actionEditMailSelect;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public IElementAction<VorlagenverwaltungVorlage> ActionEditSpeichernSelect => _actionEditSpeichernSelect;

	/// <summary>
	/// The chained assignment sets all four members to true: both split buttons for mail and save,
	/// plus their context menu entries. Their initial visibility comes from the resources.
	/// </summary>
	public void EnableButtonGlobaleVorlagen() =>
		btnBearbeitenMail.Visible = btnBearbeitenSpeichern.Visible = tsmiEditMail.Visible =
			tsmiEditSpeichern.Visible = true;

	protected override void InitializeBinding()
	{
		base.InitializeBinding();

		// Each selection-based action is given SelectedItems as its Element and then bound to
		// every control that triggers it. A button, its split menu entry and the list's context
		// menu entry therefore share one action.
		var binder = this.GetBinder<VorlagenverwaltungVorlagenListControl, VorlagenverwaltungVorlagenList>();

		binder.Bind(_actionImport, btnImportieren);
		_actionDelete.Element = _dlvVorlagen.SelectedItems;
		binder.Bind(_actionDelete, btnDelete, tsmiDelete);
		_actionEdit.Element = _dlvVorlagen.SelectedItems;
		binder.Bind(_actionEdit, tsmiEdit, btnBearbeitenEx, tsmiEditEx);
		_actionEditSelect.Element = _dlvVorlagen.SelectedItems;
		binder.Bind(_actionEditSelect, tsmiEditSelect);
		_actionEditMail.Element = _dlvVorlagen.SelectedItems;
		_actionExport.Element = _dlvVorlagen.SelectedItems;
		binder.Bind(_actionExport, btnExport, tsmiExport);
		_actionEditMail.Element = _dlvVorlagen.SelectedItems;
		binder.Bind(_actionEditMail, tsmiEditMail, btnBearbeitenMail, tsmiEditMailEx);
		_actionEditMailSelect.Element = _dlvVorlagen.SelectedItems;
		binder.Bind(_actionEditMailSelect, tsmiEditMailSelect);
		_actionEditSpeichern.Element = _dlvVorlagen.SelectedItems;
		binder.Bind(_actionEditSpeichern, tsmiEditSpeichern, btnBearbeitenSpeichern, tsmiEditSpeichernEx);
		_actionEditSpeichernSelect.Element = _dlvVorlagen.SelectedItems;
		binder.Bind(_actionEditSpeichernSelect, tsmiEditSpeichernSelect);

		// Connects the data source's ValidationResult to the status control, which is cast to the
		// view interface that the binder expects.
		binder.Bind(d => d.ValidationResult, (IViewFor<VorlagenverwaltungVorlageValidationResult>)ctrlStatus);
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	private void SetStandardvorlagen(IEnumerable<IStandardvorlage> vorlagen)
	{
		// A null sequence becomes an empty list. ToList takes a single snapshot, so both menus and
		// the Any check below all see the same templates.
		var standardvorlagen = vorlagen?.ToList() ?? [];

		cmsFormulare.Items.Clear();
		// The menu text is the part of Name before the first dot, for example "Rechnung.docx"
		// becomes "Rechnung"; a name without a dot is shown unchanged. The handler captures the
		// template and reads DataSource only when the item is clicked.
		cmsFormulare.Items.AddRange(standardvorlagen.Select(item => new ToolStripMenuItem(
			item.Name.Split('.').First(),
			null,
			(_, _) => _actionAdd.Fire(new VorlagenverwaltungActionAddElementArgs(item, DataSource))
		)).ToArray());

		// The list's context menu gets its own identical set of items, because a ToolStripItem can
		// belong to only one menu at a time.
		tsmiAdd.DropDownItems.Clear();
		tsmiAdd.DropDownItems.AddRange(standardvorlagen.Select(item => new ToolStripMenuItem(
			item.Name.Split('.').First(),
			null,
			(_, _) => _actionAdd.Fire(new VorlagenverwaltungActionAddElementArgs(item, DataSource))
		)).ToArray());

		// With no standard templates, both the add button and its split menu are disabled.
		cmsFormulare.Enabled = btnAdd.Enabled = standardvorlagen.Any();
	}

	private void btnAdd_Click(object sender, EventArgs e)
	{
		// Clicking the main part of the split button acts like choosing the first template entry,
		// which is the first one in the order GetStandardVorlagen returned.
		if (cmsFormulare is not null && cmsFormulare.Items.Count > 0)
		{
			cmsFormulare.Items[0].PerformClick();
		}
	}

	private void InitializeimageList1()
	{
		// Images are loaded from Resources only at run time, so the designer never touches them.
		if (!DesignMode)
		{
			imageList1.ImageSize = new Size(16, 16);
			imageList1.ColorDepth = ColorDepth.Depth8Bit;
			imageList1.Images.Add(Resources.VorlagenverwaltungVorlagenListControl_imageList1_0);
			imageList1.Images.Add(Resources.VorlagenverwaltungVorlagenListControl_imageList1_1);
		}
	}
}
