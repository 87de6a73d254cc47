using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.Sync.Core.Services;

namespace melveFen.Forms.SCX;

/// <summary>
/// One row of the SCX sync dialog's step list: the steps of one kind of one seller shop, their counts summed. A row is
/// shown once one of its steps has counted something; a change of that is reported through
/// <see cref="ValidPropertyChanged"/>.
/// </summary>
public class ScxAbgleichDetailViewModel
{
    private readonly List<SyncStepInformation> _steps;
    private bool _valid;

    public ScxAbgleichDetailViewModel(List<SyncStepInformation> steps, int shopId)
    {
        _steps = steps;
        // The data source groups the steps by kind, so the list is never empty.
        SyncStepType = steps.First().StepType;
        ShopId = shopId;
        foreach (var step in _steps)
        {
            step.Changed += StepChanged;
        }

        _valid = CheckValid();
    }

    [ListViewColumn("Name")]
    [Display(ResourceType = typeof(ScxAbgleichResources), Name = nameof(ScxAbgleichResources.ListViewColumn_DisplayAttribute_Details_Name))]
    public SyncStepType SyncStepType { get; }

    public int ShopId { get; }

    [ListViewColumn("Empfangen")]
    [Display(ResourceType = typeof(ScxAbgleichResources), Name = nameof(ScxAbgleichResources.ListViewColumn_DisplayAttribute_Details_Empfangen))]
    public string Empfangen => $"({_steps.Sum(item => item.ProcessedReceiveItems)})";

    [ListViewColumn("Gesendet")]
    [Display(ResourceType = typeof(ScxAbgleichResources), Name = nameof(ScxAbgleichResources.ListViewColumn_DisplayAttribute_Details_Gesendet))]
    public string Gesendet => $"({_steps.Sum(item => item.ProcessedSendItems)}/{_steps.Sum(item => item.TotalSendItems)})";

    [ListViewColumn("Geloescht")]
    [Display(ResourceType = typeof(ScxAbgleichResources), Name = nameof(ScxAbgleichResources.ListViewColumn_DisplayAttribute_Details_Geloescht))]
    public string Geloescht => $"({_steps.Sum(item => item.ProcessedDeleteItems)}/{_steps.Sum(item => item.TotalDeleteItems)})";

    public bool IsValid => _valid;

    public event PropertyChangedEventHandler ValidPropertyChanged;

    private bool CheckValid()
    {
        return _steps.Any(item => item.ProcessedReceiveItems > 0 || item.TotalSendItems > 0 || item.ProcessedSendItems > 0
                                  || item.TotalDeleteItems > 0 || item.ProcessedDeleteItems > 0);
    }

    private void StepChanged(object sender, EventArgs e)
    {
        _valid = CheckValid();
        ValidPropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsValid)));
    }
}
