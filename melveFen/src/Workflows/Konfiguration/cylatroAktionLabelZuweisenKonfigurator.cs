/*
 * Edits a label-assigning workflow action for objects of type T. A combo box picks the add mode,
 * and an object browser dialog fills a text box with label ids separated by semicolons. Each time
 * the ids are set through LabelIds, they are parsed, the matching rows are read from dbo.tLabel
 * and the label names are shown in the lblSelectedLabels caption.
 */
namespace melveFen.Workflows.Konfiguration;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using talteNor;
using prireTec;
using cyteVo;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Forms.Workflows;
using melveFen.Workflows.Aktionen;
using prireTec.classes.solsaTec;

public class cylatroAktionLabelZuweisenKonfigurator<T>(evneRel workflow, cylatroAktion aktion)
    : WorkflowAktionConfigurator(workflow, aktion)
    where T : class, IDispatchableObjekt, new()
{
    /// <summary>
    /// Turns the selected enum entry into its integer value, so an empty selection reads as 0.
    /// </summary>
    private readonly ComboBoxBindingHelper<EnumValue, int> _cmbModusBindingHelper = new (
        modus => modus?.Value ?? 0);

    public cylatroAktionLabelZuweisenBase<T> Aktion => (cylatroAktionLabelZuweisenBase<T>)DataSource;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int Modus
    {
        get => _cmbModusBindingHelper.Value;
        set => _cmbModusBindingHelper.Value = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string LabelIds
    {
        get => _textBoxen["LabelId"].Text;

        // The text is written before SelectedLabelChanged runs because that method reads the ids
        // back from this same text box.
        set
        {
            _textBoxen["LabelId"].Text = value;
            SelectedLabelChanged();
        }
    }

    protected override void initializeBindings()
    {
        base.initializeBindings();

        this.BindCombobox(
            nameof(cylatroAktionLabelZuweisenBase<T>.Modus),
            "Modus:",
            () => Aktion.Modus,
            () => Modus,
            _cmbModusBindingHelper,
            () => _cmbModusBindingHelper.SelectedItem.DisplayName);

        _cmbModusBindingHelper.DataSource =
            EnumReader.GetValues<cylatroAktionLabelZuweisenBase<T>.HinzufuegeModus>();

        var dummy = new cylatroLabel();

        BindObjectBrowserDialog(
            "LabelId",
            "Gruppen:",
            typeof(cylatroLabel),
            () => dummy.kLabel.ToString(),
            () => Aktion.LabelIds,
            () => LabelIds,
            "Auswählen",
            true,
            "lblSelectedLabels");

        // This is the initial caption, shown until LabelIds is first set.
        _labels["lblSelectedLabels"].Text = "Keine Auswahl";
    }

    private void SelectedLabelChanged()
    {
        var labelIds = new List<int>();
        // Parts that are not integers are dropped, so "3;x;7" yields 3 and 7, and an empty string
        // yields no ids at all.
        foreach (var labelKeyInString in LabelIds.Split(';'))
        {
            if (int.TryParse(labelKeyInString, out var labelKey))
            {
                labelIds.Add(labelKey);
            }
        }

        // With no valid id the caption shows that nothing is selected and the database is not queried.
        if (!labelIds.Any())
        {
            _labels["lblSelectedLabels"].Text = "Keine Auswahl";
            return;
        }

        var labels = new cylatroLabelList();

        // The ids are sent to the database in batches, with each batch forming one IN list; every
        // batch appends its rows to the same label list.
        labelIds.ExecuteInSetsOf(lables =>
                labels.appendListFromDB($@"
SELECT kLabel,
       nTyp,
       cName,
       cColor,
       bRowversion FROM dbo.tLabel WHERE kLabel IN ({string.Join(",", lables)})",
                    missingPropertiesMode: MissingPropertiesMode.Exception));

        // Ids without a matching row just do not appear, so two labels named A and B give the
        // caption "A","B".
        _labels["lblSelectedLabels"].Text = string.Join(
            ",",
            labels.Select(label => $"\"{label.cName}\""));
    }
}
