/*
 * Read-only row adapter that shows one cylatroAnsprechpartner in a list view. Each column property
 * passes a field of the wrapped object straight through. ListViewColumn gives each column its key,
 * position and width. Display takes the localized header from EinkaufResources.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste.Models;

public class AnsprechpartnerViewModel
{
    /// <summary>
    /// This is the only state. Every property reads live from this object, so changes to it show on
    /// the next render.
    /// </summary>
    private readonly cylatroAnsprechpartner _ansprechpartner;

    public AnsprechpartnerViewModel(cylatroAnsprechpartner ansprechpartner)
    {
        _ansprechpartner = ansprechpartner;
    }

    /// <summary>
    /// The two key properties carry no column attributes. They identify the contact and its
    /// supplier rather than being displayed.
    /// </summary>
    public int AnsprechpartnerKey => _ansprechpartner.kAnsprechpartner;

    public int LieferantKey => _ansprechpartner.kLieferant;

    /// <summary>
    /// DisplayIndex 1 to 8 sets the column order. Anrede is first at width 46, and the four phone
    /// and mail columns share width 150.
    /// </summary>
    [ListViewColumn(nameof(Anrede), DisplayIndex = 1, Width = 46)]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Anrede))]
    public string Anrede => _ansprechpartner.cAnrede;

    [ListViewColumn(nameof(Vorname), DisplayIndex = 2, Width = 107)]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Lieferant_Vorname))]
    public string Vorname => _ansprechpartner.cVorName;

    [ListViewColumn(nameof(Name), DisplayIndex = 3, Width = 117)]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Lieferant_Name))]
    public string Name => _ansprechpartner.cName;

    [ListViewColumn(nameof(Abteilung), DisplayIndex = 4, Width = 90)]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Abteilung))]
    public string Abteilung => _ansprechpartner.cAbteilung;

    [ListViewColumn(nameof(Tel), DisplayIndex = 5, Width = 150)]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Telefon))]
    public string Tel => _ansprechpartner.cTel;

    /// <summary>
    /// Declaration order does not match display order. Columns appear as Tel 5, Mobil 6, Mail 7,
    /// Fax 8, so Fax is last even though it is declared before Mail and Mobil.
    /// </summary>
    [ListViewColumn(nameof(Fax), DisplayIndex = 8, Width = 150)]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Fax))]
    public string Fax => _ansprechpartner.cFax;

    [ListViewColumn(nameof(Mail), DisplayIndex = 7, Width = 150)]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_EMail))]
    public string Mail => _ansprechpartner.cMail;

    [ListViewColumn(nameof(Mobil), DisplayIndex = 6, Width = 150)]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Mobil))]
    public string Mobil => _ansprechpartner.cMobil;
}
