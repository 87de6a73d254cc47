#nullable enable

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CYLATRO.Data.Contracts.Properties;
using CYLATRO.Mvvm.Model;
using CYLATRO.Wawi.ListView.Contracts.Annotations;

namespace CYLATRO.PPS.Facilities.Persistence.Entities;

/// <inheritdoc />
public abstract class ContactlistEntity: ModelBase
{
	/// <summary>
	/// Eindeutige Contact-ID
	/// </summary>
	[Key]
	[Column("kContact", TypeName = "int", Order = 0)]
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	[ListViewColumnSettings(
		isVisible: false, 
		isLayoutVisible: true, 
		layoutIndex: 9999)]
	[Display(AutoGenerateField = false)]
	public ContactKey ContactKey { get; set; }

	/// <summary>
	/// Kundennummer
	/// </summary>
	[ListViewColumnSettings(
		isVisible: true,
		isLayoutVisible: true,
		layoutIndex: 1)]
	[ListViewSortDirection(ListSortDirection.Ascending)]
	[Column("cContactNr", TypeName = "varchar")]
	[StringLength(30)]
	public abstract string Nummer { get; set; }
	
	/// <summary>
	/// Firmenname
	/// </summary>
	[ListViewColumnSettings(
		isVisible: true,
		isLayoutVisible: true,
		layoutIndex: 2)]
	[Column("cFirma", TypeName = "varchar")]
	[StringLength(128)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Firma))]
	public string? Firma { get; set; }

	/// <summary>
	/// Ansprechpartner: Name
	/// </summary>
	[ListViewColumnSettings(
		isVisible: true,
		isLayoutVisible: true,
		layoutIndex: 3)]
	[Column("cName", TypeName = "varchar")]
	[StringLength(126)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Nachname))]
	public string? Name { get; set; }

	/// <summary>
	/// Ansprechpartner: Vorname
	/// </summary>
	[ListViewColumnSettings(
		isVisible: true,
		isLayoutVisible: true,
		layoutIndex: 4)]
	[Column("cVorname", TypeName = "varchar")]
	[StringLength(126)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Vorname))]
	public string? Vorname { get; set; }
	
	/// <summary>
	/// Ansprechpartner: Telefonnummer
	/// </summary>
	[ListViewColumnSettings(
		isVisible: true,
		isLayoutVisible: true,
		layoutIndex: 5)]
	[Column("cTel", TypeName = "varchar")]
	[StringLength(30)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Telefon))]
	public string? TelefonNummer { get; set; }
	
	/// <summary>
	/// Ansprechpartner: Faxnummer
	/// </summary>
	[ListViewColumnSettings(
		isVisible: true,
		isLayoutVisible: true,
		layoutIndex: 6)]
	[Column("cFax", TypeName = "varchar")]
	[StringLength(30)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Fax))]
	public string? Fax { get; set; }
	
	/// <summary>
	/// Ansprechpartner: E-Mail-Adresse
	/// </summary>
	[ListViewColumnSettings(
		isVisible: true,
		isLayoutVisible: true,
		layoutIndex: 7)]
	[Column("cEMail", TypeName = "varchar")]
	[StringLength(255)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Email))]
	public string? EMail { get; set; }
	
	/// <summary>
	/// Ansprechpartner: Postleitzahl
	/// </summary>
	[ListViewColumnSettings(
		isVisible: true,
		isLayoutVisible: true,
		layoutIndex: 9)]
	[Column("cPLZ", TypeName = "varchar")]
	[StringLength(24)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Plz))]
	public string? PLZ { get; set; }
	
	/// <summary>
	/// Ansprechpartner: Ort
	/// </summary>
	[ListViewColumnSettings(
		isVisible: true,
		isLayoutVisible: true,
		layoutIndex: 10)]
	[Column("cOrt", TypeName = "varchar")]
	[StringLength(64)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Ort))]
	public string? Ort { get; set; }
	
	/// <summary>
	/// Ansprechpartner: Land
	/// </summary>
	[ListViewColumnSettings(
		isVisible: true,
		isLayoutVisible: true,
		layoutIndex: 11)]
	[Column("cLand", TypeName = "varchar")]
	[StringLength(64)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Land))]
	public string? Land { get; set; }
	
	/// <summary>
	/// Ansprechpartner: Firmenzusatz
	/// </summary>
	[ListViewColumnSettings(
		isVisible: false,
		isLayoutVisible: true,
		layoutIndex: 15)]
	[Column("cZusatz", TypeName = "varchar")]
	[StringLength(60)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_FirmaZusatz))]
	public string? FirmenZusatz { get; set; }
	
	/// <summary>
	/// Ansprechpartner: Anrede
	/// </summary>
	[ListViewColumnSettings(
		isVisible: false,
		isLayoutVisible: true,
		layoutIndex: 16)]
	[Column("cAnrede", TypeName = "varchar")]
	[StringLength(30)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Anrede))]
	public string? Anrede { get; set; }
	
	/// <summary>
	/// Ansprechpartner: Titel
	/// </summary>
	[ListViewColumnSettings(
		isVisible: false,
		isLayoutVisible: true,
		layoutIndex: 17)]
	[Column("cTitel", TypeName = "varchar")]
	[StringLength(64)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Titel))]
	public string? Titel { get; set; }
	
	/// <summary>
	/// Ansprechpartner: Straße
	/// </summary>
	[ListViewColumnSettings(
		isVisible: false,
		isLayoutVisible: true,
		layoutIndex: 18)]
	[Column("cStrasse", TypeName = "varchar")]
	[StringLength(255)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Strasse))]
	public string? Strasse { get; set; }
	
	
	/// <summary>
	/// Ansprechpartner: Adresszusatz
	/// </summary>
	[ListViewColumnSettings(
		isVisible: false,
		isLayoutVisible: true,
		layoutIndex: 19)]
	[Column("cAdressZusatz", TypeName = "varchar")]
	[StringLength(255)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_AdressZusatz))]
	public string? AdressZusatz { get; set; }
	
	/// <summary>
	/// Ansprechpartner: Erstellt
	/// </summary>
	[ListViewColumnSettings(
		isVisible: false,
		isLayoutVisible: true,
		layoutIndex: 21)]
	[Column("dErstellt", TypeName = "datetime")]
	[DisplayFormat(DataFormatString = "d", ApplyFormatInEditMode = true)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_ErstelltAm))]
	public DateTime? Erstellt { get; set; }
	
	/// <summary>
	/// Ansprechpartner: Mobilfunknummer
	/// </summary>
	[ListViewColumnSettings(
		isVisible: false,
		isLayoutVisible: true,
		layoutIndex: 22)]
	[Column("cMobil", TypeName = "varchar")]
	[StringLength(30)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Mobil))]
	public string? Mobil { get; set; }
	
	/// <summary>
	/// Ansprechpartner: USt-Id
	/// </summary>
	[ListViewColumnSettings(
		isVisible: false,
		isLayoutVisible: true,
		layoutIndex: 24)]
	[Column("cUSTID", TypeName = "varchar")]
	[StringLength(20)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_UstId))]
	public string? USTID { get; set; }
	
	/// <summary>
	/// Ansprechpartner: Webseite
	/// </summary>
	[ListViewColumnSettings(
		isVisible: false,
		isLayoutVisible: true,
		layoutIndex: 28)]
	[Column("cWWW", TypeName = "varchar")]
	[StringLength(255)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Webseite))]
	public string? WWW { get; set; }
	
	/// <summary>
	/// Ansprechpartner: Bundesland
	/// </summary>
	[ListViewColumnSettings(
		isVisible: false,
		isLayoutVisible: true,
		layoutIndex: 31)]
	[Column("cBundesland", TypeName = "varchar")]
	[StringLength(255)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Bundesland))]
	public string? Bundesland { get; set; }
	
	/// <summary>
	/// Ansprechpartner: Herkunft
	/// </summary>
	[ListViewColumnSettings(
		isVisible: false,
		isLayoutVisible: true,
		layoutIndex: 32)]
	[Column("cHerkunft", TypeName = "varchar")]
	[StringLength(255)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Herkunft))]
	public string? Herkunft { get; set; }
	
	/// <summary>
	/// Ansprechpartner: Handelsregisternummer
	/// </summary>
	[ListViewColumnSettings(
		isVisible: false,
		isLayoutVisible: true,
		layoutIndex: 34)]
	[Column("cHRNr", TypeName = "varchar")]
	[StringLength(255)]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Handelsregisternummer))]
	public string? HRNr { get; set; }
	
	/// <summary>
	/// Ansprechpartner: Gesperrt
	/// </summary>
	[ListViewColumnSettings(
		isVisible: false,
		isLayoutVisible: true,
		layoutIndex: 36)]
	[Column("Gesperrt", TypeName = "bit")]
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Gesperrt))]
	public bool Gesperrt { get; set; }
}
