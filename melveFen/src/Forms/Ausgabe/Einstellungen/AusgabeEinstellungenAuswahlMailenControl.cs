/*
 * Edits the mail output settings of an AusgabeEinstellungenMailen object: InitializeBinding
 * connects its IstAktiv, Bcc, Signatur and Vorlagenset properties to the checkbox, the BCC text
 * box and two drop-downs, and the control hides itself while no data source is set. Resource texts
 * replace the designer's captions at construction.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.Ausgabe.Arbeitsplatz.Resources;
using privaNix;
using privaNix.Dialog;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Ausgabe.Einstellungen;

[ToolboxItem(false)]
internal sealed partial class AusgabeEinstellungenAuswahlMailenControl : cylatroUserControl, IUserControl<AusgabeEinstellungenAuswahlMailenControl, AusgabeEinstellungenMailen>, ILocalizable
{
	public AusgabeEinstellungenAuswahlMailenControl()
	{
		InitializeComponent();
		// Runs after InitializeComponent, since the labels must exist before they can be set and
		// the resource texts must overwrite the designer's fixed captions.
		InitializeLocalizations();
	}

	[Browsable( false )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	public AusgabeEinstellungenMailen? DataSource
	{
		get => this.GetDataSource();
		set
		{
			this.SetDataSource( value );
			// A null value hides the whole control, so it only shows when settings exist.
			Visible = value is not null;
		}
	}

	/// <inheritdoc />
	protected override void InitializeBinding()
	{
		base.InitializeBinding();

		var binder = this.GetBinder();

		binder.Bind( static ds => ds.IstAktiv, cbIstAktiv );
		binder.Bind( static ds => ds.Bcc, tbBcc );
		binder.Bind(
			static ds => ds.Signatur,
			cmbSignieren
		);
		// Items come from the data source's AvailableTemplateSets and are listed by their Name.
		binder.Bind(
			static ds => ds.Vorlagenset,
			cmbVorlagenset,
			availableValues: static ds => ds.AvailableTemplateSets,
			displayMember: nameof(IVorlagenset.Name)
		);

		binder.BindEnabled( cbIstAktiv, lblBcc, lblSignieren, tbBcc, cmbSignieren, lblVorlagenset, cmbVorlagenset );
	}

	/// <inheritdoc />
	public void InitializeLocalizations()
	{
		lblBcc.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlMailenControl_Label_Blindkopie;
		lblSignieren.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlMailenControl_Label_Signieren;
		cbIstAktiv.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlMailenControl_CheckBox_Mailen;
		lblVorlagenset.Text = ArbeitsplatzverwaltungResources.AusgabeEinstellungenAuswahlMailenControl_Label_Vorlagenset;
	}
}
