/*
 * Row adapter for one supplier order in a list view. BeforeRender colors each row by the order's
 * nStatus, and Status turns the same code into display text. Both look the code up in static
 * tables on cylatroLieferantenbestellung.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste.Models;

public class BestellungViewModel : IListViewCustomRendering
{
    #region Fields

    private readonly cylatroLieferantenbestellung _lieferantenbestellung;

    #endregion

    #region Constructors

    public BestellungViewModel(cylatroLieferantenbestellung lieferantenbestellung)
    {
        _lieferantenbestellung = lieferantenbestellung;
    }

    #endregion

    #region Methods

    public void BeforeRender(ListViewRenderArgs args)
    {
        // A status code missing from the color table yields Color.Empty. That value is always
        // written, so any earlier background color on args is overwritten.
        args.BackgroundColor = cylatroLieferantenbestellung.StatusColorListEmpty.TryGetValue(_lieferantenbestellung.nStatus, out Color color)
                                   ? color
                                   : Color.Empty;
    }

    #endregion

    #region Properties

    public int LieferantenbestellungKey => _lieferantenbestellung.Id;

    /// <summary>
    /// These columns set no DisplayIndex or Width, unlike the contact view model, so the list
    /// view's defaults apply.
    /// </summary>
    [ListViewColumn(nameof(Erstellt))]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Erstellt_Am))]
    public DateTime Erstellt => _lieferantenbestellung.dErstellt;

    [ListViewColumn(nameof(Status))]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Status))]
    public string Status => cylatroLieferantenbestellung.StatusList.TryGetValue(_lieferantenbestellung.nStatus, out string status)
                                ? status
                                : string.Empty;

    /// <summary>
    /// The column key is a literal string, not nameof, so it does not follow renames of the
    /// property.
    /// </summary>
    [ListViewColumn("Eigene Bestellnummer")]
    [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Eigene_Bestellnummer))]
    public string EigeneBestellnummer => _lieferantenbestellung.cEigeneBestellnummer;

    #endregion
}
