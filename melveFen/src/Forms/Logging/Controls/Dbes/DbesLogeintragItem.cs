/*
 * Adapts one DbesLogeintrag for display in a list view: each ListViewColumn property becomes a
 * column read straight from the wrapped entry, and BeforeRender tints the row background by
 * severity.
 */
using System;
using System.Drawing;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Logging.Controls.Dbes;

public class DbesLogeintragItem : IListViewCustomRendering
{
    /// <summary>
    /// Properties read this entry on each access rather than storing its values.
    /// </summary>
    private readonly prireTec.BusinessLayer.Logging.Sync.DbesLogeintrag _eintrag;

    public DbesLogeintragItem(prireTec.BusinessLayer.Logging.Sync.DbesLogeintrag eintrag)
    {
        _eintrag = eintrag;
    }

    [ListViewColumn("Interne Id", Visibility = ListViewColumnVisibility.InitialIgnore)]
    public int Id => _eintrag.Id;

    /// <summary>
    /// ToLocalTime treats an Unspecified Kind as UTC and leaves a Local value unchanged.
    /// </summary>
    [ListViewColumn("Zeitpunkt", Width = 110, ValueType = ListViewValueType.ShortDateTime)]
    public DateTime Zeitpunkt => _eintrag.Zeitpunkt.ToLocalTime();

    [ListViewColumn("Schweregrad", Width = 100)]
    public LogeintragSchweregrad Schweregrad => _eintrag.Schweregrad;

    [ListViewColumn("Typ", Width = -1)]
    public SyncCallType Typ => _eintrag.CallType;


    /// <summary>
    /// False when ExtendedMessage is null, empty or only whitespace.
    /// </summary>
    [ListViewColumn("E.M.", Width = -1)]
    public bool ExtendedMessageExists => !string.IsNullOrWhiteSpace(_eintrag.ExtendedMessage);


    [ListViewColumn("Meldung", FillsFreeSpace = true)]
    public string Meldung => _eintrag.Meldung;

    public string ExtendedMessage => _eintrag.ExtendedMessage;

    public void BeforeRender(ListViewRenderArgs args)
    {
        args.BackgroundColor = GetColor(Schweregrad);
    }

    /// <summary>
    /// Verbose and Debug rows turn gray, Warning light coral, Error and Critical orange red; Info
    /// and any value outside these cases return Color.Empty.
    /// </summary>
    private static Color GetColor(LogeintragSchweregrad severity)
    {
        switch (severity)
        {
            case LogeintragSchweregrad.Verbose:
            case LogeintragSchweregrad.Debug:
                return Color.Gray;
            case LogeintragSchweregrad.Info:
                return Color.Empty;
            case LogeintragSchweregrad.Warning:
                return Color.LightCoral;
            case LogeintragSchweregrad.Error:
            case LogeintragSchweregrad.Critical:
                return Color.OrangeRed;
            default:
                return Color.Empty;
        }
    }
}
