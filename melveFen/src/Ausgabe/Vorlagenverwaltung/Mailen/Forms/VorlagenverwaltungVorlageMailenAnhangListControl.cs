using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using melveFen.Forms.Binder;
using talteNor.Actions;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Mailen.Forms;

/// <summary>
/// Die Anhänge einer E-Mail-Vorlage: hinzufügen (eine Datei, ein Ausgabeprozess oder eine gespeicherte Datei, über
/// <see cref="VorlagenverwaltungVorlageMailenAnhangSelectionDialog"/>), entfernen, und das Formular der Vorlage (ihr
/// List &amp; Label-Projekt, als PDF angehängt) bearbeiten.
/// </summary>
[ToolboxItem(false)]
internal sealed class VorlagenverwaltungVorlageMailenAnhangListControl : privaNix.cylatroUserControl, ILayoutSerializableByData<VorlagenverwaltungVorlageMailenAnhangListControl.SerializationData>
{
    private readonly ElementAction<IList<VorlagenverwaltungVorlageAnhang>> _actionAdd = new();
    private readonly ElementAction<IList<VorlagenverwaltungVorlageAnhang>> _actionDelete = new(list => list != null && list.Count > 0);
    private readonly SimpleAction _actionBearbeiten = new();
    private readonly TypedDataListView<VorlagenverwaltungVorlageAnhang> _dlvAnhaenge;
    private readonly Button _btnAdd = new() { Text = "Hinzufügen", AutoSize = true };
    private readonly Button _btnDelete = new() { Text = "Entfernen", AutoSize = true };
    private readonly Button _btnBearbeiten = new() { Text = "Formular bearbeiten", AutoSize = true };
    private VorlagenverwaltungVorlageMailen _dataSource;

    public VorlagenverwaltungVorlageMailenAnhangListControl()
    {
        DataListView lvAnhaenge = new() { Dock = DockStyle.Fill, FullRowSelect = true, View = View.Details };
        FlowLayoutPanel flpButtons = new() { Dock = DockStyle.Bottom, AutoSize = true };
        flpButtons.Controls.AddRange(new Control[] { _btnAdd, _btnDelete, _btnBearbeiten });
        Controls.Add(lvAnhaenge);
        Controls.Add(flpButtons);

        _dlvAnhaenge = new TypedDataListView<VorlagenverwaltungVorlageAnhang>(lvAnhaenge);
        // The dialog asks for the attachment each time the action runs; a cancelled or empty choice adds nothing.
        _actionAdd.ElementFactory = SelectAttachments;
        _actionDelete.Element = _dlvAnhaenge.SelectedItems;
        lvAnhaenge.SelectedIndexChanged += (sender, e) => _actionDelete.Element = _dlvAnhaenge.SelectedItems;

        _actionAdd.Bind(_btnAdd);
        _actionDelete.Bind(_btnDelete);
        _actionBearbeiten.Bind(_btnBearbeiten);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public VorlagenverwaltungVorlageMailen DataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = value;
            _dlvAnhaenge.DataSource = value?.Attachments;
        }
    }

    /// <summary>Adds the attachments that the user chose.</summary>
    [Browsable(false)]
    public IElementAction<IList<VorlagenverwaltungVorlageAnhang>> ActionAdd => _actionAdd;

    /// <summary>Removes the selected attachments.</summary>
    [Browsable(false)]
    public IElementAction<IList<VorlagenverwaltungVorlageAnhang>> ActionDelete => _actionDelete;

    /// <summary>Opens the template's form (its List &amp; Label project) in the designer.</summary>
    [Browsable(false)]
    public ISimpleAction ActionBearbeiten => _actionBearbeiten;

    /// <summary>The layout kept for the user: the folder of the last attached file.</summary>
    public SerializationData Data { get; set; } = new();

    /// <summary>For templates whose set has no form: its form can't be edited here.</summary>
    public void DisableLlFormular()
    {
        _actionBearbeiten.Enabled = false;
        _btnBearbeiten.Visible = false;
    }

    private IList<VorlagenverwaltungVorlageAnhang> SelectAttachments()
    {
        List<VorlagenverwaltungVorlageAnhang> result = new();
        if (DataSource == null)
        {
            return result;
        }

        using VorlagenverwaltungVorlageMailenAnhangSelectionDialog dialog = new(DataSource.AllAttachments, DataSource.AllBinaerAttachments);
        if (dialog.ShowDialog(FindForm()) == DialogResult.OK && dialog.SelectedAttachment != null)
        {
            result.Add(dialog.SelectedAttachment);
        }

        return result;
    }

    [Serializable]
    public sealed class SerializationData
    {
        public string LastPath;
    }
}
