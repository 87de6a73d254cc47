namespace melveFen.Forms.Zahlungsabgleich.LogViewer.Controls.Zahlungsausgang;

using System;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Zahlungsabgleich;
using CYLATRO.Framework.Core.Tools.Logging;
using melveFen.Forms.Zahlungsabgleich.Resources;

/// <summary>
/// Wrapper class for Zahlungsausgang log entries in a <see cref="IListView"/> control.
/// </summary>
public class ZahlungsausgangLogeintragItem : IListViewCustomRendering
{
    /// <summary>
    /// Event data.
    /// </summary>
    private readonly ZahlungsausgangLogeintrag _eintrag;

    /// <summary>
    /// Initializes a new instance of the <see cref="ZahlungsausgangLogeintragItem"/> class.
    /// </summary>
    /// <param name="eintrag">the event data.</param>
    public ZahlungsausgangLogeintragItem(ZahlungsausgangLogeintrag eintrag) => _eintrag = eintrag;

    /// <summary>
    /// Gets the ID.
    /// </summary>
    /// <value>
    /// The ID.
    /// </value>
    [ListViewColumn("ID", Width = -1)]
    public int Id => _eintrag.Id;

    /// <summary>
    /// Gets the Time.
    /// </summary>
    /// <value>
    /// The Time.
    /// </value>
    [Display(Name = nameof(ZahlungResources.ListView_Zahlung_Column_Zeitpunkt), ResourceType = typeof(ZahlungResources))]
    [ListViewColumn("Zeitpunkt", ValueType = ListViewValueType.DateTime, Width = 110)]
    public DateTime Zeitpunkt => _eintrag.Zeitpunkt.ToLocalTime();

    /// <summary>
    /// Gets the Severity.
    /// </summary>
    /// <value>
    /// The Severity.
    /// </value>
    [Display(Name = nameof(ZahlungResources.ListView_Zahlung_Column_Schweregrad), ResourceType = typeof(ZahlungResources))]
    [ListViewColumn("Schweregrad", Width = 100)]
    public LogeintragSchweregrad Schweregrad => _eintrag.Schweregrad;

    /// <summary>
    /// Gets the message text.
    /// </summary>
    /// <value>
    /// The message text.
    /// </value>
    [Display(Name = nameof(ZahlungResources.ListView_Zahlung_Column_Meldung), ResourceType = typeof(ZahlungResources))]
    [ListViewColumn("Meldung", Width = -1)]
    public string Meldung => _eintrag.Meldung;

    /// <summary>
    /// Gets the KundenNr.
    /// </summary>
    /// <value>
    /// The KundenNr.
    /// </value>
    [Display(Name = nameof(ZahlungResources.ListView_Zahlung_Column_Kundennummer), ResourceType = typeof(ZahlungResources))]
    [ListViewColumn("Kundennummer", Width = -1)]
    public string KundenNr => _eintrag.KundenNr;

    /// <summary>
    /// Gets the GutschriftNr.
    /// </summary>
    /// <value>
    /// The GutschriftNr.
    /// </value>
    [Display(Name = nameof(ZahlungResources.ListView_Zahlung_Column_Gutschriftnummer), ResourceType = typeof(ZahlungResources))]
    [ListViewColumn("Gutschriftnummer", Width = -1)]
    public string GutschriftNr => _eintrag.GutschriftNr;

    /// <summary>
    /// Gets the Betrag.
    /// </summary>
    /// <value>
    /// The Betrag.
    /// </value>
    [Display(Name = nameof(ZahlungResources.ListView_Zahlung_Column_Betrag), ResourceType = typeof(ZahlungResources))]
    [ListViewColumn("Betrag", Width = -1)]
    public decimal Betrag => _eintrag.Betrag;

    /// <summary>
    /// Gets the Anlagebenutzer.
    /// </summary>
    /// <value>
    /// The Anlagebenutzer.
    /// </value>
    [Display(Name = nameof(ZahlungResources.ListView_Zahlung_Column_Anlagebenutzer), ResourceType = typeof(ZahlungResources))]
    [ListViewColumn("Anlagebenutzer", Width = -1)]
    public string AnlagebenutzerName => _eintrag.AnlagebenutzerName;

    /// <summary>
    /// Gets the Anlagedatum.
    /// </summary>
    /// <value>
    /// The Anlagedatum.
    /// </value>
    [Display(Name = nameof(ZahlungResources.ListView_Zahlung_Column_Anlagedatum), ResourceType = typeof(ZahlungResources))]
    [ListViewColumn("Anlagedatum", ValueType = ListViewValueType.DateTime)]
    public DateTime Anlagedatum => _eintrag.Anlagedatum.ToLocalTime();

    /// <summary>
    /// Gets the Buchungsbenutzer.
    /// </summary>
    /// <value>
    /// The Buchungsbenutzer.
    /// </value>
    [Display(Name = nameof(ZahlungResources.ListView_Zahlung_Column_Buchungsbenutzer), ResourceType = typeof(ZahlungResources))]
    [ListViewColumn("Buchungsbenutzer", Width = -1)]
    public string Buchungsbenutzer => _eintrag.BuchungsbenutzerName;

    /// <summary>
    /// Gets the Buchungsdatum.
    /// </summary>
    /// <value>
    /// The Buchungsdatum.
    /// </value>
    [Display(Name = nameof(ZahlungResources.ListView_Zahlung_Column_Buchungsdatum), ResourceType = typeof(ZahlungResources))]
    [ListViewColumn("Buchungsdatum", ValueType = ListViewValueType.DateTime)]
    public DateTime Buchungsdatum => _eintrag.Buchungsdatum.ToLocalTime();

    /// <summary>
    /// Returns the associated color for a given severity level.
    /// </summary>
    /// <param name="severity">The severity level.</param>
    /// <returns>The severity color.</returns>
    private static System.Drawing.Color GetColor(LogeintragSchweregrad severity) =>
        severity switch
        {
            LogeintragSchweregrad.Verbose => System.Drawing.Color.LightGray,
            LogeintragSchweregrad.Debug => System.Drawing.Color.LightGray,
            LogeintragSchweregrad.Info => System.Drawing.Color.Empty,
            LogeintragSchweregrad.Warning => System.Drawing.Color.Gold,
            LogeintragSchweregrad.Error => System.Drawing.Color.Gold,
            LogeintragSchweregrad.Critical => System.Drawing.Color.LightCoral,
            _ => System.Drawing.Color.Empty
        };

    /// <inheritdoc />
    public void BeforeRender(ListViewRenderArgs args)
    {
        // Only the severity cell is coloured. The other cells of the row keep their normal
        // background.
        if (args.ColumnName == nameof(Schweregrad))
        {
            // GetColor returns Color.Empty for Info and for any unknown value, so those cells keep
            // the default background. Warn and Error share Gold, and Trace and Debug share
            // LightGray.
            args.BackgroundColor = GetColor(Schweregrad);
        }
    }
}
