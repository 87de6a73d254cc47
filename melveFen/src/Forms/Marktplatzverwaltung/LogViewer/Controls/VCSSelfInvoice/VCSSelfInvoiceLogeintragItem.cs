/*
 * Wraps one VCS self-invoice log entry as a list-view row. The three attributed properties supply
 * the Zeitpunkt, Schweregrad and Meldung columns, and BeforeRender tints the row's background by
 * severity through GetColor.
 */
using System;
using System.Drawing;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec.BusinessLayer.Marktplatzverwaltung.Logging;

namespace melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls.VCSSelfInvoice;

/// <summary>
/// Item for VCSSelfInvoicelogeintrag instances.
/// </summary>
public class VCSSelfInvoiceLogeintragItem : IListViewCustomRendering
{
    private readonly VCSSelfInvoicelogeintrag _eintrag;

    public VCSSelfInvoiceLogeintragItem(VCSSelfInvoicelogeintrag eintrag)
    {
        _eintrag = eintrag;
    }

    #region Methoden

    /// <summary>
    /// Any severity value outside the five listed cases falls to Color.Empty.
    /// </summary>
    private static Color GetColor(LogeintragSchweregrad severity)
    {
        // Verbose and Info share one grey, and Error and Critical share one red, so only three levels
        // can be told apart by colour.
        return severity switch
        {
            LogeintragSchweregrad.Verbose => Color.Gainsboro,
            LogeintragSchweregrad.Info    => Color.Gainsboro,
            LogeintragSchweregrad.Warning => Color.LightYellow,
            LogeintragSchweregrad.Error   => Color.OrangeRed,
            LogeintragSchweregrad.Critical => Color.OrangeRed,
            _                             => Color.Empty
        };
    }

    #endregion

    #region Eigenschaften

    [ListViewColumn("Zeitpunkt", ValueType = ListViewValueType.Date, Width = 110)]
    public DateTime Zeitpunkt => _eintrag.Zeitpunkt.ToLocalTime();

    [ListViewColumn("Schweregrad", Width = 100)]
    public LogeintragSchweregrad Schweregrad => _eintrag.Schweregrad;

    [ListViewColumn("Meldung", FillsFreeSpace = true)]
    public string Meldung => _eintrag.Meldung;

    #endregion

    public void BeforeRender(ListViewRenderArgs args)
    {
        // Runs before the row is drawn, so a Warning entry, for example, gets a LightYellow
        // background.
        args.BackgroundColor = GetColor(Schweregrad);
    }

}
