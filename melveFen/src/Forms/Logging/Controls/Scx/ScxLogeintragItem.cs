using System;
using System.Drawing;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec.BusinessLayer.Logging.Sync;

namespace melveFen.Forms.Logging.Controls.Scx;

/// <summary>
/// One entry of an SCX session in the log viewer's list, coloured by its severity as the connector entries; its values
/// are also the columns of the CSV export.
/// </summary>
public class ScxLogeintragItem : IListViewCustomRendering
{
    private readonly SyncLogeintrag _eintrag;

    public ScxLogeintragItem(SyncLogeintrag eintrag)
    {
        _eintrag = eintrag;
    }

    [ListViewColumn("Interne Id", Visibility = ListViewColumnVisibility.Hidden)]
    public int Id => _eintrag.Id;

    [ListViewColumn("Shop", Width = -1)]
    public int ShopId => _eintrag.ShopId;

    [ListViewColumn("Zeitpunkt", ValueType = ListViewValueType.DateTime, Width = 110)]
    public DateTime Zeitpunkt => _eintrag.Zeitpunkt.ToLocalTime();

    [ListViewColumn("Schweregrad", Width = 100)]
    public LogeintragSchweregrad Schweregrad => _eintrag.Schweregrad;

    [ListViewColumn("Typ", Width = -1)]
    public SyncCallType Typ => _eintrag.CallType;

    [ListViewColumn("Meldung", FillsFreeSpace = true)]
    public string Meldung => _eintrag.Meldung;

    /// <summary>The kind of the extended content (JSON is shown indented).</summary>
    public SyncErweiterterInhaltTyp Inhalt => _eintrag.Inhalt;

    /// <summary>The extended content.</summary>
    public string Json => _eintrag.ExtendedMessage;

    public void BeforeRender(ListViewRenderArgs args)
    {
        args.BackgroundColor = Schweregrad switch
        {
            LogeintragSchweregrad.Verbose or LogeintragSchweregrad.Debug => Color.Gray,
            LogeintragSchweregrad.Warning => Color.LightCoral,
            LogeintragSchweregrad.Error or LogeintragSchweregrad.Critical => Color.OrangeRed,
            _ => Color.Empty
        };
    }
}
