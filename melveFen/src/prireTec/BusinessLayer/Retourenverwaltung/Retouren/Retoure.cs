/*
 * Wraps one return entity as a read-only row for a list view. Each public property reads its value
 * from the wrapped entity when its getter runs, and none can be set. The attributes on each
 * property give the column header text, a width of 100 and sortability for the list, plus a
 * display name taken from the returns resource texts. Two keys are hidden from browsing, and the
 * correction-present column is computed from the entity rather than copied from it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Retouren.Resources;
using prireTec.DbaLayer.Retouren.Entity;

namespace prireTec.BusinessLayer.Retourenverwaltung.Retouren;

/// <summary>
/// One return in the returns list: the columns of a <see cref="RetoureEntity"/> under the names the list's column
/// mapper knows, titled with the texts of <see cref="RetourenResources"/>.
/// </summary>
public class Retoure
{
    /// <summary>
    /// The only state of the row; every property getter dereferences it.
    /// </summary>
    private readonly RetoureEntity _entity;

    /// <summary>
    /// The entity is not checked, so a null entity makes every getter throw a
    /// NullReferenceException on first access.
    /// </summary>
    public Retoure(RetoureEntity entity)
    {
        _entity = entity;
    }

    /// <summary>
    /// Hidden from browsing and given no column attribute, so the key stays available to code
    /// without appearing as a column; kGutschrift further down is handled the same way.
    /// </summary>
    [Browsable(false)]
    public int Id => _entity.kRMRetoure;

    /// <summary>
    /// The only column with a sort order, set to descending on the creation date; every other
    /// column is sortable but sets no order.
    /// </summary>
    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_dErstellt_Erstellungsdatum))]
    [ListViewColumn("Erstellungsdatum", Width = 100, Sortable = true, SortOrder = SortOrder.Descending)]
    public DateTime dErstellt => _entity.dErstellt;

    /// <summary>
    /// The property name differs from the entity column it reads (cRetoureNr), so a search by
    /// entity field name will not find this property under the same name.
    /// </summary>
    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_RetoureNr_Retouren_Nr_))]
    [ListViewColumn("Retouren-Nr.", Width = 100, Sortable = true)]
    public string RetoureNr => _entity.cRetoureNr;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cBestellNr_Auftragsnummer))]
    [ListViewColumn("Auftragsnummer", Width = 100, Sortable = true)]
    public string cBestellNr => _entity.cBestellNr;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_RechnungsNr_Rechnungsnummer))]
    [ListViewColumn("Rechnungsnummer", Width = 100, Sortable = true)]
    public string RechnungsNr => _entity.cRechnungsNr;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cKundenNr_Kundennummer))]
    [ListViewColumn("Kundennummer", Width = 100, Sortable = true)]
    public string cKundenNr => _entity.cKundenNr;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_ExterneAuftragsnummer_Externe_Auftragsnummer))]
    [ListViewColumn("Externe Auftragsnummer", Width = 100, Sortable = true)]
    public string ExterneAuftragsnummer => _entity.ExterneAuftragsnummer;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_GutschriftNr_Rechnungskorrekturnummer))]
    [ListViewColumn("Rechnungskorrekturnummer", Width = 100, Sortable = true)]
    public string GutschriftNr => _entity.cGutschriftNr;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Warenlager_Warenlager))]
    [ListViewColumn("Warenlager", Width = 100, Sortable = true)]
    public string Warenlager => _entity.Warenlager;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cStatus_Status))]
    [ListViewColumn("Status", Width = 100, Sortable = true)]
    public string cStatus => _entity.cStatus;

    [Browsable(false)]
    public int kGutschrift => _entity.kGutschrift;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cName_Name))]
    [ListViewColumn("Name", Width = 100, Sortable = true)]
    public string cName => _entity.cName;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cVorname_Vorname))]
    [ListViewColumn("Vorname", Width = 100, Sortable = true)]
    public string cVorname => _entity.cVorname;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cStrasse_Strasse))]
    [ListViewColumn("Straße", Width = 100, Sortable = true)]
    public string cStrasse => _entity.cStrasse;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cPLZ_PLZ))]
    [ListViewColumn("PLZ", Width = 100, Sortable = true)]
    public string cPLZ => _entity.cPLZ;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cOrt_Ort))]
    [ListViewColumn("Ort", Width = 100, Sortable = true)]
    public string cOrt => _entity.cOrt;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cLand_Land))]
    [ListViewColumn("Land", Width = 100, Sortable = true)]
    public string cLand => _entity.cLand;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cTel_Telefon))]
    [ListViewColumn("Telefon", Width = 100, Sortable = true)]
    public string cTel => _entity.cTel;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Benutzer_Benutzer))]
    [ListViewColumn("Benutzer", Width = 100, Sortable = true)]
    public string Benutzer => _entity.cBenutzer;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cZusatz_Zusatz))]
    [ListViewColumn("Zusatz", Width = 100, Sortable = true)]
    public string cZusatz => _entity.cZusatz;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cAdressZusatz_Adress_Zusatz))]
    [ListViewColumn("Adress-Zusatz", Width = 100, Sortable = true)]
    public string cAdressZusatz => _entity.cAdressZusatz;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cPostID_PostId))]
    [ListViewColumn("PostId", Width = 100, Sortable = true)]
    public string cPostID => _entity.cPostID;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cMobil_Mobil))]
    [ListViewColumn("Mobil", Width = 100, Sortable = true)]
    public string cMobil => _entity.cMobil;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cMail_E_Mail))]
    [ListViewColumn("E-Mail", Width = 100, Sortable = true)]
    public string cMail => _entity.cMail;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cFax_Fax))]
    [ListViewColumn("Fax", Width = 100, Sortable = true)]
    public string cFax => _entity.cFax;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cBundesland_Bundesland))]
    [ListViewColumn("Bundesland", Width = 100, Sortable = true)]
    public string cBundesland => _entity.cBundesland;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cISO_Iso))]
    [ListViewColumn("ISO", Width = 100, Sortable = true)]
    public string cISO => _entity.cISO;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cAnrede_Abholadresse_Anrede))]
    [ListViewColumn("Abholadresse Anrede", Width = 100, Sortable = true)]
    public string Abholadresse_cAnrede => _entity.Abholadresse_cAnrede;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cTitel_Abholadresse_Titel))]
    [ListViewColumn("Abholadresse Titel", Width = 100, Sortable = true)]
    public string Abholadresse_cTitel => _entity.Abholadresse_cTitel;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cVorname_Erstellungsdatum))]
    [ListViewColumn("Abholadresse Vorname", Width = 100, Sortable = true)]
    public string Abholadresse_cVorname => _entity.Abholadresse_cVorname;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cName_Abholadresse_Name))]
    [ListViewColumn("Abholadresse Name", Width = 100, Sortable = true)]
    public string Abholadresse_cName => _entity.Abholadresse_cName;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cStrasse_Abholadresse_Straße))]
    [ListViewColumn("Abholadresse Straße", Width = 100, Sortable = true)]
    public string Abholadresse_cStrasse => _entity.Abholadresse_cStrasse;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cPLZ_Abholadresse_PLZ))]
    [ListViewColumn("Abholadresse PLZ", Width = 100, Sortable = true)]
    public string Abholadresse_cPLZ => _entity.Abholadresse_cPLZ;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cOrt_Abholadresse_Ort))]
    [ListViewColumn("Abholadresse Ort", Width = 100, Sortable = true)]
    public string Abholadresse_cOrt => _entity.Abholadresse_cOrt;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cLand_Abholadresse_Land))]
    [ListViewColumn("Abholadresse Land", Width = 100, Sortable = true)]
    public string Abholadresse_cLand => _entity.Abholadresse_cLand;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cTel_Abholadresse_Tel))]
    [ListViewColumn("Abholadresse Tel", Width = 100, Sortable = true)]
    public string Abholadresse_cTel => _entity.Abholadresse_cTel;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cZusatz_Abholadresse_Zusatz))]
    [ListViewColumn("Abholadresse Zusatz", Width = 100, Sortable = true)]
    public string Abholadresse_cZusatz => _entity.Abholadresse_cZusatz;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cAdressZusatz_Abholadresse_Adress_Zusatz))]
    [ListViewColumn("Abholadresse Adress-Zusatz", Width = 100, Sortable = true)]
    public string Abholadresse_cAdressZusatz => _entity.Abholadresse_cAdressZusatz;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cPostID_Abholadresse_PostID))]
    [ListViewColumn("Abholadresse PostID", Width = 100, Sortable = true)]
    public string Abholadresse_cPostID => _entity.Abholadresse_cPostID;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cMobil_Abholadresse_Mobil))]
    [ListViewColumn("Abholadresse Mobil", Width = 100, Sortable = true)]
    public string Abholadresse_cMobil => _entity.Abholadresse_cMobil;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cMail_Abholadresse_Mail))]
    [ListViewColumn("Abholadresse Mail", Width = 100, Sortable = true)]
    public string Abholadresse_cMail => _entity.Abholadresse_cMail;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cFax_Abholadresse_Fax))]
    [ListViewColumn("Abholadresse Fax", Width = 100, Sortable = true)]
    public string Abholadresse_cFax => _entity.Abholadresse_cFax;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cBundesland_Abholadresse_Bundesland))]
    [ListViewColumn("Abholadresse Bundesland", Width = 100, Sortable = true)]
    public string Abholadresse_cBundesland => _entity.Abholadresse_cBundesland;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cISO_Abholadresse_ISO))]
    [ListViewColumn("Abholadresse ISO", Width = 100, Sortable = true)]
    public string Abholadresse_cISO => _entity.Abholadresse_cISO;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_Abholadresse_cFirma_Abholadresse_Abholadresse_Firma))]
    [ListViewColumn("Abholadresse Abholadresse Firma", Width = 100, Sortable = true)]
    public string Abholadresse_cFirma => _entity.Abholadresse_cFirma;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cKundeFirma_Kunde_Firma))]
    [ListViewColumn("Kunde Firma", Width = 100, Sortable = true)]
    public string cKundeFirma => _entity.cKundeFirma;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cTitel_Titel))]
    [ListViewColumn("Titel", Width = 100, Sortable = true)]
    public string cTitel => _entity.cTitel;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cAnrede_Anrede))]
    [ListViewColumn("Anrede", Width = 100, Sortable = true)]
    public string cAnrede => _entity.cAnrede;

    /// <summary>
    /// Reads cTrackingId under the name TrackingID, while the header and resource text call it
    /// Sendungsnummer.
    /// </summary>
    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_TrackingID_Sendungsnummer))]
    [ListViewColumn("Sendungsnummer", Width = 100, Sortable = true)]
    public string TrackingID => _entity.cTrackingId;

    /// <summary>
    /// Exposed as EbayUser, while the entity field is EbayUsername.
    /// </summary>
    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_EbayUser_eBay_Name))]
    [ListViewColumn("eBay Name", Width = 100, Sortable = true)]
    public string EbayUser => _entity.EbayUsername;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_cFirma_Firma))]
    [ListViewColumn("Firma", Width = 100, Sortable = true)]
    public string cFirma => _entity.cFirma;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_AnzahlBestellungen_Anzahl_Bestellungen))]
    [ListViewColumn("Anzahl Bestellungen", Width = 100, Sortable = true)]
    public int AnzahlBestellungen => _entity.AnzahlBestellungen;

    /// <summary>
    /// Exposed as AnzahlLieferschein, while the value comes from the entity field
    /// fAnzahlLieferschein.
    /// </summary>
    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_AnzahlLieferschein_Anzahl_Lieferschein))]
    [ListViewColumn("Anzahl Lieferschein", Width = 100, Sortable = true)]
    public int AnzahlLieferschein => _entity.fAnzahlLieferschein;

    /// <summary>
    /// Derived from the hidden kGutschrift key instead of a stored flag: any key above 0 yields the
    /// resource text for yes, and 0 or a negative key yields the text for no. For example,
    /// kGutschrift 12 gives the yes text and 0 gives the no text. The result is a localized string,
    /// so sorting this column orders by that text, not by the key.
    /// </summary>
    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_RechnungsKorrekturVorhanden_Rechnungskorrektur_vorhanden))]
    [ListViewColumn("Rechnungskorrektur vorhanden", Width = 100, Sortable = true)]
    public string RechnungsKorrekturVorhanden => _entity.kGutschrift > 0
        ? RetourenResources.Retoure_RechnungsKorrekturVorhanden_Ja
        : RetourenResources.Retoure_RechnungsKorrekturVorhanden_Nein;

    /// <summary>
    /// Unlike the other columns, this one is a bool, so the list receives true or false rather than
    /// a resource text.
    /// </summary>
    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_IsDraderioCustomer_CYLATRO_DRADERIO_Kunde))]
    [ListViewColumn("CYLATRO DRADERIO Kunde", Width = 100, Sortable = true)]
    public bool IsDraderioCustomer => _entity.IsDraderioCustomer;

    [Display(ResourceType = typeof(RetourenResources), Name = nameof(RetourenResources.Retoure_DraderioReturnId_CYLATRO_DRADERIO_ReturnId))]
    [ListViewColumn("CYLATRO DRADERIO ReturnId", Width = 100, Sortable = true)]
    public string DraderioReturnId => _entity.cDraderioReturnId;
}
