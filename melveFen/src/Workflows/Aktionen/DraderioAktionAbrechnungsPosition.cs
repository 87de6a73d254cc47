/*
 * Adds a billing position to a fulfillment order when a workflow runs. The position is either a
 * free-text position or an article looked up by its number, and an article with a bill of
 * materials is expanded into its components. Each configured value is either a fixed value or a
 * DotLiquid template, chosen by its UseDotLiquid flag and resolved through RenderValue against the
 * workflow input. The configuration properties are set first, and AktionAusfuehren reads them
 * later, so both checks run: Validated and ErrorMsg check the stored settings, and the
 * GetCalculated helpers check the resolved values at run time.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using melveFen.Workflows.Konfiguration;
using melveFen.WawiKern;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Abrechnung.Core.Contracts;
using prireTec;
using prireTec.classes.solsaTec;
using cyteVo;

namespace melveFen.Workflows.Aktionen;

/// <summary>
/// Workflow action whose settings are persisted through the data contract. Every setter goes
/// through SetField, so configuration changes reach the base class.
/// </summary>
[DisplayName("Abrechnungsposition hinzufügen")]
[Configurator( ConfiguratorType = typeof( DraderioAktionAbrechnungsPositionKonfigurator ) )]
[DataContract]
public class DraderioAktionAbrechnungsPosition : cylatroLiquidableAktion
{
	/// <summary>
	/// Defaults to one item, so a new action is valid before the user enters a quantity.
	/// </summary>
	private decimal _anzahl = 1;
	private int _modus;

	/// <summary>
	/// Set by PositionHinzufuegen and read by the log line in AktionAusfuehren, so it only holds a
	/// meaningful value after a position has been added. It holds the free-text description or the
	/// article number.
	/// </summary>
	private string _addedArtikel;
	private string _artikelNummer;
	private string _beschreibung;
	/// <summary>
	/// Defaults to free of charge, so a new action adds positions without a price unless this is
	/// turned off.
	/// </summary>
	private bool _kostenlosHinzufuegen = true;
	/// <summary>
	/// Template sources used instead of the fixed decimal values when the matching UseDotLiquid
	/// flag is set.
	/// </summary>
	private string _mwstScript;
	private string _anzahlScript;
	private string _nettopreisScript;
	private decimal _mwst;
	private string _hinweis;
	private decimal _nettopreis;

	private bool _useDotLiquidArtikelBrowser;
	private bool _useDotLiquidBeschreibung;
	private bool _useDotLiquidHinweis;
	private bool _useDotLiquidMwst;
	private bool _useDotLiquidAnzahl;
	private bool _useDotLiquidNettopreis;

	[DataMember(EmitDefaultValue = false)]
	public string Beschreibung
	{
		get => _beschreibung;
		set => SetField( ref _beschreibung, value );
	}

	[DataMember(EmitDefaultValue = false)]
	public bool UseDotLiquidBeschreibung
	{
		get => _useDotLiquidBeschreibung;
		set => SetField( ref _useDotLiquidBeschreibung, value );
	}

	[DataMember]
	public decimal Anzahl
	{
		get => _anzahl;
		set => SetField( ref _anzahl, value );
	}

	[DataMember( EmitDefaultValue = false )]
	public bool UseDotLiquidAnzahl
	{
		get => _useDotLiquidAnzahl;
		set => SetField( ref _useDotLiquidAnzahl, value );
	}

	[DataMember( EmitDefaultValue = false )]
	public string AnzahlScript
	{
		get => _anzahlScript;
		set => SetField( ref _anzahlScript, value );
	}

	[DataMember(EmitDefaultValue = false)]
	public decimal Nettopreis
	{
		get => _nettopreis;
		set => SetField( ref _nettopreis, value );
	}

	[DataMember( EmitDefaultValue = false )]
	public bool UseDotLiquidNettopreis
	{
		get => _useDotLiquidNettopreis;
		set => SetField( ref _useDotLiquidNettopreis, value );
	}

	[DataMember( EmitDefaultValue = false )]
	public string NettopreisScript
	{
		get => _nettopreisScript;
		set => SetField( ref _nettopreisScript, value );
	}

	[DataMember(EmitDefaultValue = false)]
	public decimal Mwst
	{
		get => _mwst;
		set => SetField( ref _mwst, value );
	}

	[DataMember( EmitDefaultValue = false )]
	public bool UseDotLiquidMwst
	{
		get => _useDotLiquidMwst;
		set => SetField( ref _useDotLiquidMwst, value );
	}

	[DataMember( EmitDefaultValue = false )]
	public string MwstScript
	{
		get => _mwstScript;
		set => SetField( ref _mwstScript, value );
	}

	[DataMember(EmitDefaultValue = false)]
	public string ArtikelNummer
	{
		get => _artikelNummer;
		set => SetField( ref _artikelNummer, value );
	}

	[DataMember( EmitDefaultValue = false )]
	public bool UseDotLiquidArtikelBrowser
	{
		get => _useDotLiquidArtikelBrowser;
		set => SetField( ref _useDotLiquidArtikelBrowser, value );
	}

	/// <summary>
	/// Stored as an int and cast to HinzufuegeModus. Only Freiposition and AusArtikelliste are
	/// handled; any other value makes execution throw and Validated return false.
	/// </summary>
	[DataMember]
	public int Modus
	{
		get => _modus;
		set => SetField( ref _modus, value );
	}

	/// <summary>
	/// Sollen die Positionen kostenlos hinzugefügt werden
	/// </summary>
	[DataMember(EmitDefaultValue = true)]
	public bool KostenlosHinzufuegen
	{
		get => _kostenlosHinzufuegen;
		set => SetField( ref _kostenlosHinzufuegen, value );
	}

	[DataMember]
	public string Hinweis
	{
		get => _hinweis;
		set => SetField( ref _hinweis, value );
	}

	[DataMember]
	public bool UseDotLiquidHinweis
	{
		get => _useDotLiquidHinweis;
		set => SetField( ref _useDotLiquidHinweis, value );
	}

	public override void AktionAusfuehren( IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken token )
	{
		base.AktionAusfuehren( logger, input, token );
		IBillingService billingService;
		try
		{
			// A failure to obtain the billing service is rethrown as a WorkflowException that
			// keeps only the original message.
			billingService = FulfillmentCoreConnector.GetBillingService();
		}
		catch(Exception ex)
		{
			throw new WorkflowException( ex.Message, "AktionAusfuehren" );
		}

		if(input is IDispatchableBillingObjekt auftrag)
		{
			// The customer check runs before InitBillingObjekt, so a rejected order is never
			// prepared for billing.
			if(!auftrag.GetFulfillmentKundeInfo().IsFulfillmetKunde)
			{
				throw new WorkflowException( "Kunde ist kein Fulfillment-Kunde", "AktionAusfuehren" );
			}

			auftrag.InitBillingObjekt();

			PositionHinzufuegen( auftrag, input );
			// Positions are added to the order first and then passed to the billing service
			// together with the firm of the logged-in user.
			billingService.AddBillingPos( auftrag, new FirmaKey( BenutzerManager.Current.AngemeldeterBenutzer.Firma.kFirma ) );

			logger.Log( evneRellogBase.LogLevel.Info, $"{_addedArtikel} wurde hinzugefügt.", input, WorkflowAktion.kWorkflow, WorkflowAktion.kWorkflowAktion );
		}
		else
		{
			throw new WorkflowException( $"{input.GetType().FullName} ist kein Abrechnungs-Objekt", "AktionAusfuehren" );
		}
	}

	/// <summary>
	/// Builds a summary such as "&lt;mode description&gt;: 2 x A-1", with the quantity in the
	/// current culture. A value that comes from a template shows as "DotLiquid", and an unknown
	/// Modus yields an empty string.
	/// </summary>
	public override string ToString()
	{
		string ausgabe = string.Empty;
		string dotliquid = "DotLiquid";
		string modus = EnumHelper.GetEnumDescription( (HinzufuegeModus)Modus );
		string anzahl = UseDotLiquidAnzahl ? dotliquid : Anzahl.ToString( CultureInfo.CurrentCulture );
		switch( Modus )
		{
			case (int)HinzufuegeModus.AusArtikelliste:
				string artikel = UseDotLiquidArtikelBrowser ? dotliquid : ArtikelNummer;
				ausgabe = $"{modus}: {anzahl} x {artikel}";
				break;
			case (int)HinzufuegeModus.Freiposition:
				string beschreibung = UseDotLiquidBeschreibung ? dotliquid : Beschreibung;
				ausgabe = $"{modus}: {anzahl} x {beschreibung}";
				break;
		}

		return ausgabe;
	}

	private void PositionHinzufuegen( IDispatchableBillingObjekt billingObjekt, IDispatchableObjekt input )
	{
		switch( Modus )
		{
			case (int)HinzufuegeModus.Freiposition:
				_addedArtikel = FreipositionHinzufuegen( billingObjekt, input );
				break;
			case (int)HinzufuegeModus.AusArtikelliste:
				// The article number is resolved first, so a template can choose the article per
				// input. A kArtikel of zero or less after the lookup means no article matched.
				jallaZa artikel = new jallaZa();
				string artikelNummer = GetCalculatedArtikelNummer( input );
				_addedArtikel = artikelNummer;
				artikel.fillByArtNr( artikelNummer );
				if(artikel.kArtikel <= 0)
				{
					throw new WorkflowException( $"Artikel {artikelNummer} konnte nicht gefunden werden.", nameof( PositionHinzufuegen ) );
				}

				decimal anzahl = GetCalculatedAnzahl( input );
				// Only the top-level article is checked for divisibility, before any
				// bill-of-materials expansion.
				ValidateAnzahlIstTeilbar( input, artikel, anzahl );
				ArtikelHinzufuegen( billingObjekt, anzahl, artikel );

				// In article mode the note is set after all components have been added.
				string hinweis = GetCalculatedHinweis( input );
				billingObjekt.SetHinweis( hinweis );
				break;
			default:
				throw new ArgumentOutOfRangeException();
		}
	}

	/// <summary>
	/// Adds the free-text position before setting its price, then the note. It returns the
	/// description for the log message.
	/// </summary>
	private string FreipositionHinzufuegen( IDispatchableBillingObjekt billingObjekt, IDispatchableObjekt input )
	{
		decimal anzahl = GetCalculatedAnzahl( input );
		string beschreibung = GetCalculatedBeschreibung( input );
		billingObjekt.AddFreiposition( beschreibung, (double)anzahl );

		if(KostenlosHinzufuegen)
		{
			billingObjekt.SetKostenlos();
		}
		else
		{
			// A price and a VAT rate are resolved only when the position is not free, so their
			// templates are not evaluated in the free case.
			decimal nettopreis = GetCalculatedNettopreis( input );
			decimal mwst = GetCalculatedMwst( input );
			billingObjekt.SetPreisNetto( nettopreis, mwst );
		}

		string hinweis = GetCalculatedHinweis( input );
		billingObjekt.SetHinweis( hinweis );

		return beschreibung;
	}

	/// <summary>
	/// Expands bills of materials recursively and multiplies the quantity at each level. For
	/// example, ordering 2 of a set that lists a component with fAnzahl 3 adds that component with
	/// quantity 6. A nested set multiplies again.
	/// </summary>
	private void ArtikelHinzufuegen( IDispatchableBillingObjekt auftrag, decimal nAnzahl, jallaZa artikel )
	{
		if(artikel.kStueckliste > 0)
		{
			jallaZaList komponenten = new jallaZaList();
			// Loads each component's number, key, own bill-of-materials key and quantity per set,
			// so the recursive call can tell whether that component is itself a set.
			komponenten.fillListFromDB( @"SELECT tArtikel.cArtNr , 
                           tArtikel.kArtikel , 
                           tArtikel.kStueckliste , 
                           tStueckliste.fAnzahl
                      FROM
                           tStueckliste JOIN tArtikel
                           ON tArtikel.kArtikel = tStueckliste.kArtikel
                          AND tStueckliste.kStueckliste = @kStueckliste", true, new pelriTix( "@kStueckliste", artikel.kStueckliste ) );
			foreach(jallaZa komponente in komponenten)
			{
				// Anzahl * (Anzahl der Komponente in der Stückliste)
				ArtikelHinzufuegen( auftrag, nAnzahl * komponente.GetDecimalOrDefault( "fAnzahl", Decimal.MinusOne ), komponente );
			}
		}
		else
		{
			auftrag.AddArtikel( new ArtikelKey( artikel.kArtikel ), (double)nAnzahl );

			// Free-of-charge marking happens per leaf article, right after that article is added,
			// because adding an article drops the manual price that the marking sets, so every
			// expanded component gets the same setting; prices from templates are never used in
			// this mode.
			if(KostenlosHinzufuegen)
			{
				auftrag.SetKostenlos();
			}
		}
	}

	private string GetCalculatedArtikelNummer( IDispatchableObjekt input )
	{
		// The same property serves as both the fixed value and the template source, so the flag
		// only decides whether it is rendered.
		return RenderValue( input, () => ArtikelNummer, () => UseDotLiquidArtikelBrowser, () => ArtikelNummer );
	}

	/// <summary>
	/// Quantity must come out strictly positive after rendering. This catches template results that
	/// Validated cannot see: with UseDotLiquidAnzahl set, a stored Anzahl of 0 passes validation,
	/// but a rendered 0 throws here.
	/// </summary>
	private decimal GetCalculatedAnzahl( IDispatchableObjekt input )
	{
		decimal anzahl = RenderValue( input, () => Anzahl, () => UseDotLiquidAnzahl, () => AnzahlScript );
		if(anzahl == Decimal.Zero)
		{
			throw new WorkflowException( $"Die Anzahl darf nicht Null sein.", input.BrowsePK, WorkflowAktion.kWorkflowAktion, nameof( GetCalculatedAnzahl ) );
		}

		if(anzahl < Decimal.Zero)
		{
			throw new WorkflowException( $"Die Anzahl darf nicht negativ sein ({anzahl}).", input.BrowsePK, WorkflowAktion.kWorkflowAktion, nameof( GetCalculatedAnzahl ) );
		}

		return anzahl;
	}

	private void ValidateAnzahlIstTeilbar( IDispatchableObjekt input, jallaZa artikel, decimal anzahl )
	{
		// A non-divisible article rejects fractional quantities. If the rounded value is 2.5, then
		// 2.5 % 1 = 0.5 and the call throws; 3 gives 0 and passes.
		if(!artikel.IstTeilbar && (anzahl.RoundAsBestand() % 1.0M != Decimal.Zero))
		{
			throw new WorkflowException( $"Der Artikel '{artikel.cArtNr}' ist nicht teilbar (Anzahl: '{anzahl}').", input.BrowsePK, WorkflowAktion.kWorkflowAktion, nameof( ValidateAnzahlIstTeilbar ) );
		}
	}

	/// <summary>
	/// A description that is empty or only whitespace after rendering is rejected, because a
	/// free-text position needs a text.
	/// </summary>
	private string GetCalculatedBeschreibung( IDispatchableObjekt input )
	{
		string beschreibung = RenderValue( input, () => Beschreibung, () => UseDotLiquidBeschreibung, () => Beschreibung );
		if(string.IsNullOrWhiteSpace( beschreibung ))
		{
			throw new WorkflowException( $"Die Beschreibung der Freiposition darf nicht leer sein.", input.BrowsePK, WorkflowAktion.kWorkflowAktion, nameof( GetCalculatedBeschreibung ) );
		}

		return beschreibung;
	}

	/// <summary>
	/// The net price is not range-checked, unlike the quantity and the VAT rate.
	/// </summary>
	private decimal GetCalculatedNettopreis( IDispatchableObjekt input )
	{
		return RenderValue( input, () => Nettopreis, () => UseDotLiquidNettopreis, () => NettopreisScript );
	}

	private decimal GetCalculatedMwst( IDispatchableObjekt input )
	{
		decimal mwst = RenderValue( input, () => Mwst, () => UseDotLiquidMwst, () => MwstScript );
		// A VAT rate of zero is accepted; only negative rates are rejected.
		if(mwst < Decimal.Zero)
		{
			throw new WorkflowException( $"Die Umsatzsteuer darf nicht negativ sein ({mwst}).", input.BrowsePK, WorkflowAktion.kWorkflowAktion, nameof( GetCalculatedMwst ) );
		}

		return mwst;
	}

	/// <summary>
	/// The note is not validated, so an empty rendered note is passed to SetHinweis as it is.
	/// </summary>
	private string GetCalculatedHinweis( IDispatchableObjekt input )
	{
		return RenderValue( input, () => Hinweis, () => UseDotLiquidHinweis, () => Hinweis );
	}

	/// <summary>
	/// Checks only the stored configuration. A template-driven quantity is not checked here;
	/// GetCalculatedAnzahl checks it at run time.
	/// </summary>
	public override bool Validated
	{
		get
		{
			if(IsAnzahlInvalid())
			{
				return false;
			}

			switch( Modus )
			{
				case (int) HinzufuegeModus.Freiposition:
					return !string.IsNullOrWhiteSpace( Beschreibung );
				case (int) HinzufuegeModus.AusArtikelliste:
					return !string.IsNullOrWhiteSpace( ArtikelNummer );
			}

			// Reached only for an unknown Modus.
			return false;
		}
	}

	/// <summary>
	/// Mirrors Validated and returns an empty string when nothing is wrong. For an unknown Modus
	/// the switch adds no text, although Validated is false.
	/// </summary>
	public override string ErrorMsg
	{
		get
		{
			StringBuilder msg = new StringBuilder();
			switch(Modus)
			{
				case (int) HinzufuegeModus.Freiposition:
					if(string.IsNullOrWhiteSpace( Beschreibung ))
					{
						msg.AppendLine( "Bitte geben Sie eine Beschreibung für die Freiposition an" );
					}
					break;
				case (int) HinzufuegeModus.AusArtikelliste:
					if(string.IsNullOrWhiteSpace( ArtikelNummer ))
					{
						msg.AppendLine( "Bitte wühlen Sie einen Artikel" );
					}
					break;
			}

			if(IsAnzahlInvalid())
			{
				msg.AppendLine( "Bitte geben Sie eine positive Anzahl an" );
			}

			return msg.ToString();
		}
	}

	/// <summary>
	/// Example: Anzahl 0 with UseDotLiquidAnzahl false is invalid. With the flag true it counts as
	/// valid, because the fixed value is then not used.
	/// </summary>
	private bool IsAnzahlInvalid()
	{
		return ( Anzahl <= Decimal.Zero ) && !UseDotLiquidAnzahl;
	}
}
