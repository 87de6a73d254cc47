/*
 * Provides a settings panel for output options, whose layout is built by InitializeComponent and
 * whose captions are then replaced with localized resource strings. The panel's data is an
 * AusgabeEinstellungenDataSource that wraps a WawiOptions instance and is read and written through
 * the DataSource property.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using privaNix;
using privaNix.Dialog;
using prireTec.classes.Models.GlobaleEinstellungen;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.Globale.Ausgabe;

using GlobaleEinstellungen = melveFen.Forms.Einstellungen.Resources.GlobaleEinstellungenResources;

[ToolboxItem(false)]
internal sealed partial class AusgabeEinstellungenControl
	: cylatroUserControl, IUserControl<AusgabeEinstellungenControl, AusgabeEinstellungenDataSource>, ILocalizable
{
	public AusgabeEinstellungenControl()
	{
		InitializeComponent();
		// Must run after InitializeComponent, since it overwrites the designer's hard-coded
		// captions on controls that exist only once InitializeComponent has created them.
		InitializeLocalizations();
	}

	/// <summary>
	/// Hidden from the property grid and from designer serialization, so the designer never writes
	/// a data source into InitializeComponent.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public AusgabeEinstellungenDataSource? DataSource
	{
		get => this.GetDataSource();
		set => this.SetDataSource(value);
	}

	protected override void InitializeBinding()
	{
	}

	#region ILocalizable

	public void InitializeLocalizations()
	{
		gbKleinunternehmer.Text = GlobaleEinstellungen.AusgabeEinstellungenControl_GroupBox_Kleinunternehmer_Regelung;
		cbKleinunternehmer.Text = GlobaleEinstellungen.AusgabeEinstellungenControl_CheckBox_Formulare_Kleinunternehmer;
		// label1 is the explanatory text above the checkbox; this replaces the value the designer
		// loaded from the resource file.
		label1.Text = GlobaleEinstellungen.AusgabeEinstellungenControl_Label_Kleinunternehmen_Nicht_Verpflichtet_Auszuweisen;
		gbPdfAusgabe.Text = GlobaleEinstellungen.AusgabeEinstellungenControl_GroupBox_PDF_Ausgabe;
		gbDeprecated.Text = GlobaleEinstellungen.AusgabeEinstellungenControl_GroupBox_Einstellungen_Formulare;
		lblVeralteteFormulareInfo.Text = GlobaleEinstellungen.AusgabeEinstellungenControl_Label_Formularverwaltung_Ueberarbeitet;
		cbVeraltetNettoPreiseBenutzen.Text = GlobaleEinstellungen.AusgabeEinstellungenControl_CheckBox_Preisangaben_In_Netto;
		lblVeraltetIGLText.Text = GlobaleEinstellungen.AusgabeEinstellungenControl_Label_IGL_Text;
		lblVeraltetUstFreiText.Text = GlobaleEinstellungen.AusgabeEinstellungenControl_Label_Ust_Frei;
		lblVeraltetReverseChargeText.Text = GlobaleEinstellungen.AusgabeEinstellungenControl_Label_Reverse_Charge;
		lblVeraltetZahlungszielText.Text = GlobaleEinstellungen.AusgabeEinstellungenControl_Label_Zahlungsziel;
	}

	#endregion
}

/// <summary>
/// Adds no members; the WawiOptions given to the constructor is handed straight to the base
/// wrapper.
/// </summary>
internal sealed class AusgabeEinstellungenDataSource : WrappedDataSourceBase<WawiOptions>
{
	public AusgabeEinstellungenDataSource(WawiOptions wawiOptions)
		: base(wawiOptions)
	{
	}
}
