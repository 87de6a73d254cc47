/*
 * Wraps one log entity as a table row, exposing its fields with column and display attributes and
 * casting the stored numeric codes to enums. The shop name is supplied by the caller, because the
 * entity holds only ShopId. The row background is derived from the severity.
 */
using System;
using System.Windows.Media;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Mvvm.ViewModels;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Wawi.ListView.Contracts.TableListView;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch;

public class ScxLogbuchItemViewModel : ViewModelBase
{
    private readonly ScxLogbuchEntity _entity;

    public ScxLogbuchItemViewModel(ScxLogbuchEntity entity, string shopName)
    {
        _entity = entity;
        ShopName = shopName;
    }

    [TableListViewColumn(false, true, 0, 100)]
    [Display(ResourceType = typeof(ScxResources), Name = "Id")]
    public int Id => _entity.Id;

    [TableListViewColumn(false, true, 1, 80)]
    [Display(ResourceType = typeof(ScxResources), Name = "Logbuch_ListView_LogSitzung")]
    public int LogSitzung => _entity.LogSitzung;

    [DisplayFormat(DataFormatString = "G", ApplyFormatInEditMode = true)]
    [TableListViewColumn(true, true, 3, 100)]
    [Display(ResourceType = typeof(ScxResources), Name = "Logbuch_ListView_TimeStamp")]
    public DateTime TimeStamp => _entity.TimeStamp;

    [TableListViewColumn(true, true, 2, 100)]
    [Display(ResourceType = typeof(ScxResources), Name = "Logbuch_ListView_Severity")]
    public LogeintragSchweregrad Severity => (LogeintragSchweregrad)_entity.Severity;

    [TableListViewColumn(true, true, 4, 500)]
    [Display(ResourceType = typeof(ScxResources), Name = "Logbuch_ListView_Message")]
    public string Message => _entity.Message;

    [TableListViewColumn(true, true, 5, 100)]
    [Display(ResourceType = typeof(ScxResources), Name = "Logbuch_ListView_Source")]
    public SyncCallType Type => (SyncCallType)_entity.Source;

    [TableListViewColumn(false, true, 6, 100)]
    [Display(ResourceType = typeof(ScxResources), Name = "Logbuch_ListView_ShopId")]
    public int ShopId => _entity.ShopId;

    [TableListViewColumn(true, true, 7, 100)]
    [Display(ResourceType = typeof(ScxResources), Name = "Logbuch_ListView_ShopName")]
    public string ShopName { get; }

    [TableListViewColumn(false, false, 9, 100)]
    public string ExtendedMessage => _entity.ExtendedMessage;

    [TableListViewColumn(false, true, 8, 100)]
    [Display(ResourceType = typeof(ScxResources), Name = "Logbuch_ListView_ExtendedContentType")]
    public SyncErweiterterInhaltTyp ExtendedContent => (SyncErweiterterInhaltTyp)_entity.ExtendedContent;

    /// <summary>
    /// String concatenation treats a null ExtendedMessage as empty, so "Fehler" with no extended
    /// text gives "Fehler\n\n".
    /// </summary>
    public string CombinedMessage => Message + "\n\n" + ExtendedMessage;

    /// <summary>
    /// A new brush is created on every read; Color.Empty from GetColor becomes Transparent, so
    /// unmapped severities show the default background.
    /// </summary>
    public Brush RowBackground
    {
        get
        {
            var color = GetColor();
            if (color == System.Drawing.Color.Empty)
                return Brushes.Transparent;

            return new SolidColorBrush(System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B));
        }
    }

    private System.Drawing.Color GetColor()
    {
        // Debug and Verbose map to grey, Note to light yellow, and Error and Critical to
        // orange-red. Any other value gives Empty.
        return Severity switch
        {
            LogeintragSchweregrad.Debug or LogeintragSchweregrad.Verbose => System.Drawing.Color.Gainsboro,
            LogeintragSchweregrad.Note => System.Drawing.Color.LightYellow,
            LogeintragSchweregrad.Error or LogeintragSchweregrad.Critical => System.Drawing.Color.OrangeRed,
            _ => System.Drawing.Color.Empty
        };
    }
}
