/*
 * Turns one external document into a list-view row and colours rows that carry an error. Simple
 * columns read the wrapped business object directly. The local receipt date, the platform name and
 * the company name are each worked out on first read and then cached in private fields for the
 * life of the view model. BeforeRender is called per row by the list view and only changes the
 * background colour.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

using melveFen.Forms.Verkaufsverwaltung.Resources;

using CYLATRO.Data.Contracts.TransferObjects.Verkauf.ExternerBeleg;
using prireTec.BusinessLayer.Verkaufsverwaltung.ExterneRechnungsliste;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Verkaufsverwaltung.ExterneRechnungsliste.Models;

[SuppressMessage("ReSharper", "LocalizableElement")]
[SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global")]
[SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
public class ExternerBelegViewModel : ViewModelBase<ExternerBelegBase>, IListViewCustomRendering
{
    /// <summary>
    /// Holds the local-time receipt date once Belegdatum has been read, so the conversion runs only
    /// once per view model.
    /// </summary>
    private DateTime? _belegdatumLocalTime;

    /// <summary>
    /// Cached platform display name; it stays null until Plattform is first read.
    /// </summary>
    private string _plattform;

    /// <summary>
    /// Cached company name; after the first read it holds either a name or an empty string, never
    /// null.
    /// </summary>
    private string _firma;

    public ExternerBelegViewModel(ExternerBelegBase business) : base(business)
    {
    }

    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_InterneID))]
    [ListViewColumn("Interne Nummer", DisplayIndex = 0, Width = -1, Visibility = ListViewColumnVisibility.Hide)]
    public int Id => Business.Id;

    /// <summary>
    /// The UTC date is converted to local time on first access and kept, so a later change to
    /// BelegdatumUtc on the business object does not show up in this row.
    /// </summary>
    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Belegdatum))]
    [ListViewColumn("Belegdatum", DisplayIndex = 1, Width = -1)]
    public DateTime Belegdatum => this._belegdatumLocalTime ??= Business.BelegdatumUtc.ToLocalTime();

    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Belegnummer))]
    [ListViewColumn("Belegnummer", DisplayIndex = 2, Width = -1)]
    public string Belegnummer => Business.Belegnummer;

    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_BelegwertBrutto))]
    [ListViewColumn("Belegwert brutto", DisplayIndex = 3, Width = -1)]
    public decimal BelegwertBrutto => Business.SummeBrutto;

    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Waehrung))]
    [ListViewColumn("Waehrung", DisplayIndex = 4, Width = -1)]
    public string Waehrung => Business.WaehrungIso;

    /// <summary>
    /// If GetDisplayName returns null, nothing is cached and the lookup runs again on the next
    /// read.
    /// </summary>
    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Plattform))]
    [ListViewColumn("Plattform", DisplayIndex = 5, Width = -1)]
    public string Plattform => this._plattform ??= cylatroPlattform.GetDisplayName(Business.PlattformId);

    /// <summary>
    /// Takes the first company that FindByFirma returns for FirmaId. With no match, FirstOrDefault
    /// yields null and the column shows an empty string, which is then cached.
    /// </summary>
    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Firma))]
    [ListViewColumn("Firma", DisplayIndex = 6, Width = -1)]
    public string Firmenname => this._firma ??= cylatroFirmaList.FindByFirma(Business.FirmaId).FirstOrDefault()?.DisplayValue ?? string.Empty;

    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Fehlermeldung))]
    [ListViewColumn("Fehlercode", DisplayIndex = 7, Width = -1)]
    public ExternerBelegFehlercode Fehlercode => Business.Fehlercode;

    /// <summary>
    /// Only error rows are changed. For KeinFehler the args are left untouched, so the list view
    /// keeps its default colour.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
        if (Business.Fehlercode != ExternerBelegFehlercode.KeinFehler)
            args.BackgroundColor = Color.Coral;
    }
}
