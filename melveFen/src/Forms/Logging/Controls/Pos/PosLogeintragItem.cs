/*
 * Presents one POS sync log entry as a list view row. Each property marked with ListViewColumn
 * supplies one column and reads its value from the wrapped entry each time it is accessed.
 * BeforeRender then colours the row by severity through GetColor.
 */
using System;
using System.Drawing;
using prireTec.BusinessLayer.Logging.Sync;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Logging.Controls.Pos;

public class PosLogeintragItem : IListViewCustomRendering
{
    private readonly PosLogeintrag _eintrag;

    public PosLogeintragItem(PosLogeintrag eintrag)
    {
        _eintrag = eintrag;
    }

    /// <summary>
    /// Verbose and Information are greyed out; Warning and unknown values keep the default
    /// background (Color.Empty).
    /// </summary>
    private static Color GetColor(LogeintragSchweregrad severity) => severity switch
    {
        LogeintragSchweregrad.Verbose or LogeintragSchweregrad.Info => Color.Gray,
        LogeintragSchweregrad.Warning => Color.Empty,
        LogeintragSchweregrad.Error => Color.LightCoral,
        LogeintragSchweregrad.Critical => Color.OrangeRed,
        _ => Color.Empty
    };

    /// <summary>
    /// The stored time is converted to local time on each read. ToLocalTime treats a value whose
    /// Kind is Unspecified as UTC.
    /// </summary>
    [ListViewColumn("Zeitpunkt", ValueType = ListViewValueType.DateTimeDateOnlyLong, Width = 110)]
    public DateTime Zeitpunkt => _eintrag.Zeitpunkt.ToLocalTime();
    
    /// <summary>
    /// BeforeRender reads this property, so the shown severity and the row colour always agree.
    /// </summary>
    [ListViewColumn("Schweregrad", Width = 100)]
    public LogeintragSchweregrad Schweregrad => _eintrag.Schweregrad;

    [ListViewColumn("Typ")]
    public SyncCallType Typ => _eintrag.CallType;

    [ListViewColumn("Limit")]
    public int Limit => _eintrag.Limit;

    [ListViewColumn("Meldung")]
    public string Meldung => _eintrag.Meldung;

    /// <summary>
    /// This column takes whatever width the other columns leave free.
    /// </summary>
    [ListViewColumn("Json", FillsFreeSpace = true)]
    public string Json => _eintrag.Json;

    public void BeforeRender(ListViewRenderArgs args)
    {
        // Colouring depends on severity only, so rows with equal severity always look the same.
        args.BackgroundColor = GetColor(Schweregrad);
    }
}
