/*
 * Wraps a connector log entry as a list-view row: the column-attributed properties expose its
 * fields, and BeforeRender colours each row by severity.
 */
using System;
using System.Drawing;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec.BusinessLayer.Logging.Sync;

namespace melveFen.Forms.Logging.Controls.Connector;

public class ConnectorLogeintragItem : IListViewCustomRendering
{
    /// <summary>
    /// Every property reads through this entry on access, so the row shows the entry's current
    /// values rather than a copy taken at construction.
    /// </summary>
    private readonly ConnectorLogeintrag _eintrag;

    public ConnectorLogeintragItem(ConnectorLogeintrag eintrag)
    {
        _eintrag = eintrag;
    }

    /// <summary>
    /// Info and any unlisted severity give Color.Empty, leaving the row's default background.
    /// </summary>
    private static Color GetColor(LogeintragSchweregrad severity) => severity switch
    {
        LogeintragSchweregrad.Debug or LogeintragSchweregrad.Verbose => Color.Gray,
        LogeintragSchweregrad.Info => Color.Empty,
        LogeintragSchweregrad.Warning => Color.LightCoral,
        LogeintragSchweregrad.Error or LogeintragSchweregrad.Critical => Color.OrangeRed,
        _ => Color.Empty
    };

    [ListViewColumn("Interne Id", Visibility = ListViewColumnVisibility.Hidden)]
    public int Id => _eintrag.Id;

    /// <summary>
    /// Converted to local time on each read; the wrapped entry keeps its stored value.
    /// </summary>
    [ListViewColumn("Zeitpunkt", ValueType = ListViewValueType.DateTime, Width = 110)]
    public DateTime Zeitpunkt => _eintrag.Zeitpunkt.ToLocalTime();

    [ListViewColumn("Schweregrad", Width = 100)]
    public LogeintragSchweregrad Schweregrad => _eintrag.Schweregrad;

    [ListViewColumn("Typ", Width = -1)]
    public SyncCallType Typ => _eintrag.CallType;

    /// <summary>
    /// Whitespace-only extended text counts as absent.
    /// </summary>
    [ListViewColumn("E.M.", Width = -1)]
    public bool ExtendedMessageExists => !string.IsNullOrWhiteSpace(_eintrag.ExtendedMessage);

    [ListViewColumn("Meldung", FillsFreeSpace = true)]
    public string Meldung => _eintrag.Meldung;

    /// <summary>
    /// Unlike the properties above it has no ListViewColumn attribute; the E.M. column only flags
    /// whether this text is present.
    /// </summary>
    public string ExtendedMessage => _eintrag.ExtendedMessage;

    /// <summary>
    /// Called per row before drawing; only the background colour is set here.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
        // Reads Schweregrad through the property, so the colour always matches the severity
        // column.
        args.BackgroundColor = GetColor(Schweregrad);
    }
}
