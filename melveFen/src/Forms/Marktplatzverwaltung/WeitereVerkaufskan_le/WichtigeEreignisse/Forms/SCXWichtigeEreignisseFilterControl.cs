/*
 * Builds its filter bar in code: a channel list, drop-downs for severity and kind, and a search
 * box in one table row, each bound through an ObjectBinder to a ScxWichtigeEreignisseFilter.
 * Severity and kind are read and written through a ComboBoxEnumBinder's Value, and the channel
 * list is taken from the filter whenever DataSource is set. A search in the box asks the filter to
 * refresh.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using privaNix;
using prireTec.BusinessLayer.Marktplatzverwaltung.ScxWichtigeEreignisse;
using talteNor.Binding;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Forms;

/// <summary>
/// The further channels' events list's filter bar (in no file; written from the events control's designer, which sets
/// its channel, channels, severity, kind and search text): each choice goes to the list's filter, which reloads it.
/// </summary>
[ToolboxItem(false)]
public class SCXWichtigeEreignisseFilterControl : cylatroUserControl, ILocalizable
{
    private ObjectBinder<SCXWichtigeEreignisseFilterControl, ScxWichtigeEreignisseFilter> _objectBinder;
    private ComboBoxEnumBinder<ScxNotificationSeverity> _severityBinder;
    private ComboBoxEnumBinder<ScxNotificationType> _typeBinder;
    /// <summary>
    /// Owns the error provider, so disposing it in Dispose also disposes that.
    /// </summary>
    private readonly IContainer components = new Container();
    private readonly TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();
    private readonly ComboBox cbChannel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = nameof(cbChannel) };
    private readonly ComboBox cbSeverity = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = nameof(cbSeverity) };
    private readonly ComboBox cbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = nameof(cbType) };
    private readonly SearchTextBox stbSuche = new SearchTextBox { Name = nameof(stbSuche) };
    private ErrorProvider errorProvider;

    public SCXWichtigeEreignisseFilterControl()
    {
        errorProvider = new ErrorProvider(components);
        tableLayoutPanel.Dock = DockStyle.Fill;
        tableLayoutPanel.AutoSize = true;
        // Four columns, one per control, all in row 0.
        tableLayoutPanel.ColumnCount = 4;
        tableLayoutPanel.Controls.Add(cbChannel, 0, 0);
        tableLayoutPanel.Controls.Add(cbSeverity, 1, 0);
        tableLayoutPanel.Controls.Add(cbType, 2, 0);
        tableLayoutPanel.Controls.Add(stbSuche, 3, 0);
        Controls.Add(tableLayoutPanel);

        _objectBinder = new ObjectBinder<SCXWichtigeEreignisseFilterControl, ScxWichtigeEreignisseFilter>(this, errorProvider);
        _severityBinder = new ComboBoxEnumBinder<ScxNotificationSeverity>(cbSeverity);
        // The enum binders must exist before anything reads Severity or Type, which delegate to
        // them.
        _typeBinder = new ComboBoxEnumBinder<ScxNotificationType>(cbType);
        _objectBinder.Bind(filter => filter.Channel, control => control.Channel, cbChannel);
        _objectBinder.Bind(filter => filter.Severity, control => control.Severity, cbSeverity);
        _objectBinder.Bind(filter => filter.Type, control => control.Type, cbType);
        _objectBinder.Bind(filter => filter.Suchtext, control => control.Suchtext, stbSuche);

        // A search asks the current filter to reload; while none is set nothing happens.
        stbSuche.Search += (sender, e) => DataSource?.Refresh();

        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ScxWichtigeEreignisseFilter DataSource
    {
        get => _objectBinder.DataSource;
        set
        {
            // The channels are listed before the binder gets the filter, so its chosen channel finds its entry.
            ScxChannels = value?.ScxChannels;
            _objectBinder.DataSource = value;
        }
    }

    /// <summary>
    /// Backed by the combo box's DataSource, so the getter returns the very sequence that was set;
    /// setting null clears the list.
    /// </summary>
    public IEnumerable ScxChannels { get => (IEnumerable)cbChannel.DataSource; set => cbChannel.DataSource = value; }

    public object Channel { get => cbChannel.SelectedItem; set => cbChannel.SelectedItem = value; }

    /// <summary>
    /// Both enum properties delegate to their ComboBoxEnumBinder rather than to SelectedItem.
    /// </summary>
    public ScxNotificationSeverity Severity { get => _severityBinder.Value; set => _severityBinder.Value = value; }

    public ScxNotificationType Type { get => _typeBinder.Value; set => _typeBinder.Value = value; }

    public string Suchtext { get => stbSuche.Text; set => stbSuche.Text = value; }

    public void InitializeLocalizations()
    {
        // Part of ILocalizable; calling it again reapplies the cue text from the resources.
        stbSuche.CueText = MarktplatzScxResources.SearchTextBox_SCXWichtigeEreignisse;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // components is readonly and set at construction, so no null check is needed.
            components.Dispose();
        }

        base.Dispose(disposing);
    }
}
