using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Zeitraeume.Dynamisch;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ZeitraumTemplates;
using melveFen.Forms.Statistik.Form.Verwaltung.Models;
using privaNix;

namespace melveFen.Forms.Statistik.Form.Verwaltung.ZeitraumAuswahl;

/// <summary>
/// The details of the period chosen in the settings: for the last n units, their number and unit; no details for a
/// fixed period.
/// </summary>
[ToolboxItem(false)]
public class ZeitraumControl : cylatroUserControl
{
    private readonly NumericUpDown _nudAnzahl = new() { Minimum = 1, Width = 80 };
    private readonly ComboBox _cbTyp = new() { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
    private ZeitraumTemplateViewModel _dataSource;

    public ZeitraumControl()
    {
        var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
        panel.Controls.Add(_nudAnzahl);
        panel.Controls.Add(_cbTyp);
        Controls.Add(panel);
        _cbTyp.DataSource = Enum.GetValues(typeof(DynamischeTypen)).Cast<DynamischeTypen>().ToList();
        _nudAnzahl.ValueChanged += (_, _) =>
        {
            if (_dataSource != null) _dataSource.DynamischeAnzahl = (int)_nudAnzahl.Value;
        };
        _cbTyp.SelectedIndexChanged += (_, _) =>
        {
            if (_dataSource != null && _cbTyp.SelectedItem != null) _dataSource.DynamischerTyp = (DynamischeTypen)_cbTyp.SelectedItem;
        };
        Visible = false;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ZeitraumTemplateViewModel DataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = null;
            if (value != null)
            {
                DynamischeAnzahl = value.DynamischeAnzahl;
                DynamischerTyp = value.DynamischerTyp;
            }

            _dataSource = value;
            Visible = value?.ZeitraumTemplateTyp == ZeitraumTemplateTyp.Dynamisch;
        }
    }

    public int DynamischeAnzahl
    {
        get => (int)_nudAnzahl.Value;
        set => _nudAnzahl.Value = Math.Max(_nudAnzahl.Minimum, Math.Min(_nudAnzahl.Maximum, value));
    }

    public DynamischeTypen DynamischerTyp
    {
        get => _cbTyp.SelectedItem is DynamischeTypen typ ? typ : DynamischeTypen.LetztenN_TageAngefangenBeiHeute;
        set => _cbTyp.SelectedItem = value;
    }

    public int MaxDynamischeAnzahl
    {
        get => (int)_nudAnzahl.Maximum;
        set => _nudAnzahl.Maximum = value;
    }

    /// <summary>Shows the details the chosen period has: the number and unit for the last n units.</summary>
    public void SetzeZeit(IZeitraumTemplate zeitraum)
    {
        Visible = zeitraum?.ZeitraumTemplateTyp == ZeitraumTemplateTyp.Dynamisch;
    }
}
