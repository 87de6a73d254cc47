/*
 * Dialog with two drop-down lists, one for an Ausgabeweg and one for a language, kept in sync with
 * an IAdopArtikelBeschreibungContentFromHauptViewModel through SimpleObjectBinder. The constructor
 * builds an OK/Cancel footer and makes OK and Cancel set the matching dialog result. It then
 * creates the binder with the error provider and registers the bindings. A caller assigns the view
 * model through DataSource. The bound properties turn view-model values into control state: the
 * lists become combo box data sources, the current items become selections, and CanClose enables
 * the OK button.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Beschreibungen;
using melveFen.Models.MVCModels.ViewModels;
using prireTec.classes.Models.Sprache.Interface;
using talteNor.Binding;
using melveFen.Forms.Binder;
using privaNix;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung;

public partial class AdoptContentFromForm : talteNor.cylatroForm.cylatroForm, CYLATRO.Wawi.Contracts.ILocalizable
{
	private readonly SimpleObjectBinder<IAdopArtikelBeschreibungContentFromHauptViewModel> _binder;
	private readonly Button _btnOk;
	public AdoptContentFromForm()
	{
		InitializeComponent();
		// The footer's buttons must exist before getButton looks them up below.
		InitializeFooterButtons();
		// In design mode _btnOk and _binder stay null, so DataSource, CanClose and the bindings
		// can be used only at run time.
		if (!DesignMode)
		{
			_btnOk = footer.getButton(cylatroFooterType.OK);
			_btnOk.TabIndex = 0;
			// Clicking OK on the modally shown form closes it with DialogResult.OK. Cancel works
			// the same way with DialogResult.Cancel.
			_btnOk.DialogResult = DialogResult.OK;
			var btnCancel = footer.getButton(cylatroFooterType.Abbrechen);
			btnCancel.TabIndex = 1;
			btnCancel.DialogResult = DialogResult.Cancel;
			_binder = new SimpleObjectBinder<IAdopArtikelBeschreibungContentFromHauptViewModel>(this, errorprovider);
			InitializeBindings();
		}
		InitializeLocalizations();
	}

	private void InitializeBindings()
	{
		// Ties the view model's CanClose to the enabled state of the OK button, so the view model
		// decides when the dialog can be confirmed.
		_binder.Bind(
			baseSelector: () => DataSource.CanClose,
			propertySelector: () => CanClose,
			controls:
			[
				_btnOk
			]
		);
		_binder.Bind<IAusgabeWegVm>(
			baseSelector: () => DataSource.CurrentAusgabeWeg,
			propertySelector: () => CurrentAusgabeWeg,
			controls:
			[
				cbAusgabeWeg
			]
		);
		_binder.Bind<ISpracheUsed>(
			baseSelector: () => DataSource.CurrentSprache,
			propertySelector: () => CurrentSprache,
			controls:
			[
				cbSprache
			]
		);
		_binder.Bind<BindingList<ISpracheUsed>>(
			baseSelector: () => DataSource.Sprachen,
			propertySelector: () => Sprachen,
			controls:
			[
				cbSprache
			]
		);
		_binder.Bind<BindingList<IAusgabeWegVm>>(
			baseSelector: () => DataSource.AusgabeWege,
			propertySelector: () => AusgabeWege,
			controls:
			[
				cbAusgabeWeg
			]
		);
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public IAdopArtikelBeschreibungContentFromHauptViewModel DataSource
	{
		get
		{
			return _binder.DataSource;
		}
		set
		{
			_binder.DataSource = value;
		}
	}


	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public bool CanClose
	{
		get
		{
			return _btnOk.Enabled;
		}
		set
		{
			_btnOk.Enabled = value;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public BindingList<ISpracheUsed> Sprachen
	{
		get
		{
			// When the combo box has no BindingList as its source, a new empty list comes back
			// instead of null. That list is not attached to the combo box.
			return cbSprache.DataSource as BindingList<ISpracheUsed> ?? new BindingList<ISpracheUsed>();
		}
		set
		{
			// DisplayMember is set before DataSource, so the items show this property's text as
			// soon as they are bound.
			cbSprache.DisplayMember = nameof(ISpracheUsed.DisplayMember);
			cbSprache.DataSource = value;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public BindingList<IAusgabeWegVm> AusgabeWege
	{
		get
		{
			return cbAusgabeWeg.DataSource as BindingList<IAusgabeWegVm> ?? new BindingList<IAusgabeWegVm>();
		}
		set
		{
			cbAusgabeWeg.DisplayMember = nameof(IAusgabeWegVm.Name);
			cbAusgabeWeg.DataSource = value;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public ISpracheUsed CurrentSprache
	{
		get
		{
			// SelectedValue is null when no item is selected, so null comes back in that case.
			if (cbSprache.SelectedValue != null)
			{
				return (ISpracheUsed)cbSprache.SelectedItem;
			}
			return null;
		}
		set
		{
			cbSprache.SelectedItem = value;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public IAusgabeWegVm CurrentAusgabeWeg
	{
		get
		{
			if (cbAusgabeWeg.SelectedValue != null)
			{
				return (IAusgabeWegVm)cbAusgabeWeg.SelectedItem;
			}
			return null;
		}
		set
		{
			cbAusgabeWeg.SelectedItem = value;
		}
	}

	/// <summary>
	/// Replaces the designer's fixed German texts with resource strings. The constructor calls it
	/// even in design mode.
	/// </summary>
	public void InitializeLocalizations()
	{
		label2.Text = Resources.Artikeldetails.TabBeschreibung_Dialog_TexteUebernehmenVon_LabelSprache;
		label1.Text = Resources.Artikeldetails.TabBeschreibung_Dialog_TexteUebernehmenVon_LabelAusgabeweg;
		dialogHeader1.HeaderDescription = Resources.Artikeldetails.TabBeschreibung_Dialog_TexteUebernehmenVon_Header_Beschreibung;
		dialogHeader1.HeaderTitle = Resources.Artikeldetails.TabBeschreibung_Dialog_TexteUebernehmenVon_Header_Titel;
		dialogHeader1.HotlinkTitle = Resources.Artikeldetails.TabBeschreibung_Dialog_TexteUebernehmenVon_Header_Doku;
		Text = Resources.Artikeldetails.TabBeschreibung_Dialog_TexteUebernehmenVon_Header_Titel;
	}

	private void InitializeFooterButtons()
	{
		// Clearing first removes any buttons set up elsewhere, so the footer holds only OK and
		// then Cancel.
		footer.Buttons.Clear();
		footer.Buttons.Add(new cylatroFooterItem
		{
			Type = cylatroFooterType.OK
		});
		footer.Buttons.Add(new cylatroFooterItem
		{
			Type = cylatroFooterType.Abbrechen
		});
	}
}
