/*
 * Represents one list row for all sync steps of one SyncStepType in one shop. It sums received,
 * sent and deleted counts from each step's StepInformation. The constructor applies each distinct
 * mode once, and the sums are a snapshot from that moment. Each count setter raises
 * PropertyChanged after recomputing IsValid. A change of IsValid raises ValidPropertyChanged,
 * which the detail data source relays as DataChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using melveFen.Forms.SCX;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.Sync.Core.Services;

namespace melveFen.Forms.OnlineshopAbgleich;

public class OnlineshopAbgleichDetailViewModel : INotifyPropertyChanged
{
    #region Fields

    private readonly List<ISyncStep> _syncSteps;

    private int _empfangen;
    private int _gesendet;
    private int _sendenGesamt;
    private int _geloescht;
    private int _loeschenGesamt;

    /// <summary>
    /// Starts false, so a row stays hidden until some count becomes positive.
    /// </summary>
    private bool _valid;

    #endregion

    #region CTor

    public OnlineshopAbgleichDetailViewModel(List<ISyncStep> syncSteps, int shopId)
    {
        _syncSteps   = syncSteps;

        // First throws on an empty list; GroupBy never yields an empty group, so rows built by
        // CreateNewAbgleichViewModels always have a step.
        SyncStepType = syncSteps.First().SyncStepType;

        ShopId = shopId;

        // Apply mode specific settings
        foreach (var modeGroup in _syncSteps.GroupBy(item => item.SyncStepMode))
            ApplyChanges(modeGroup.Key);
    }
    #endregion
    #region Functions

    /// <summary>
    /// Each sum covers every step whose mode carries the flag, not only steps with exactly
    /// stepMode. With modes GESENDET (total 5, processed 3) and GESENDET|DELETE (total 2, processed
    /// 2), the GESENDET branch sets SendenGesamt 7 and GesendetAnzahl 5.
    /// </summary>
    public void ApplyChanges(SyncStepMode stepMode)
    {
        // Steps are chosen by flag, so one step with several mode flags adds into several columns.
        // NONE has no flags, so it would match every step; it is skipped before any sums are made.
        if (stepMode == SyncStepMode.NONE)
            return;

        // Tested with HasFlag on stepMode, so a combined mode runs more than one branch in a
        // single call.
        if (stepMode.HasFlag(SyncStepMode.EMPFANGEN))
            EmpfangenAnzahl = _syncSteps.Where(item => item.SyncStepMode.HasFlag(SyncStepMode.EMPFANGEN)).Sum(item => item.StepInformation.ProcessedReceiveItems);

        if (stepMode.HasFlag(SyncStepMode.GESENDET))
        {
            SendenGesamt    = _syncSteps.Where(item => item.SyncStepMode.HasFlag(SyncStepMode.GESENDET)).Sum(item => item.StepInformation.TotalSendItems);
            GesendetAnzahl = _syncSteps.Where(item => item.SyncStepMode.HasFlag(SyncStepMode.GESENDET)).Sum(item => item.StepInformation.ProcessedSendItems);
        }

        if (stepMode.HasFlag(SyncStepMode.DELETE))
        {
            LoeschenGesamt = _syncSteps.Where(item => item.SyncStepMode.HasFlag(SyncStepMode.DELETE)).Sum(item => item.StepInformation.TotalDeleteItems);
            GeloeschtAnzahl   = _syncSteps.Where(item => item.SyncStepMode.HasFlag(SyncStepMode.DELETE)).Sum(item => item.StepInformation.ProcessedDeleteItems);
        }
    }
    #region Private Methods

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        // Recomputes IsValid first, so PropertyChanged listeners already see the current validity.
        CheckValid();

        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private void CheckValid()
    {
        // True when any of the five counts is positive; a row whose counts are all zero is
        // filtered out of the list.
        IsValid = EmpfangenAnzahl > 0 || GeloeschtAnzahl > 0 || LoeschenGesamt > 0 || GesendetAnzahl > 0 || SendenGesamt > 0;
    }
    #endregion
    #endregion

    #region Events

    public event PropertyChangedEventHandler? PropertyChanged;
    public event PropertyChangedEventHandler? ValidPropertyChanged;

    #endregion

    #region Properties

    [ListViewColumn("Name")]
    [Display(ResourceType = typeof(OnlineshopAbgleichResources), Name = "ListViewColumn_DisplayAttribute_Details_Name")]
    public SyncStepType SyncStepType { get; }

    public int ShopId { get; }

    [ListViewColumn("Empfangen")]
    [Display(ResourceType = typeof(OnlineshopAbgleichResources), Name = "ListViewColumn_DisplayAttribute_Details_Empfangen")]
    public string Empfangen
    {
        get
        {
            // Empty when no step has the receive flag, which tells "not applicable" apart from a
            // real "(0/0)".
            if(!_syncSteps.Any(item => item.SyncStepMode.HasFlag(SyncStepMode.EMPFANGEN)))
                return String.Empty;

            // Both numbers are EmpfangenAnzahl because there is no receive total; four received
            // items show as "(4/4)".
            return $"({EmpfangenAnzahl}/{EmpfangenAnzahl})";
        }
    }

    [ListViewColumn("Gesendet")]
    [Display(ResourceType = typeof(OnlineshopAbgleichResources), Name = "ListViewColumn_DisplayAttribute_Details_Gesendet")]
    public string Gesendet
    {
        get
        {
            if (!_syncSteps.Any(item => item.SyncStepMode.HasFlag(SyncStepMode.GESENDET)))
                return String.Empty;

            return $"({GesendetAnzahl}/{SendenGesamt})";
        }
    }

    [ListViewColumn("Geloescht")]
    [Display(ResourceType = typeof(OnlineshopAbgleichResources), Name = "ListViewColumn_DisplayAttribute_Details_Geloescht")]
    public string Geloescht
    {
        get
        {
            if (!_syncSteps.Any(item => item.SyncStepMode.HasFlag(SyncStepMode.DELETE)))
                return String.Empty;

            return $"({GeloeschtAnzahl}/{LoeschenGesamt})";
        }
    }

    public int GeloeschtAnzahl
    {
        get => _geloescht;
        set
        {
            if (_geloescht == value)
                return;

            _geloescht = value;

            OnPropertyChanged();
        }
    }

    public int LoeschenGesamt
    {
        get => _loeschenGesamt;
        set
        {
            if (_loeschenGesamt == value)
                return;

            _loeschenGesamt = value;

            OnPropertyChanged();
        }
    }

    public int EmpfangenAnzahl
    {
        get => _empfangen;
        set
        {
            if (_empfangen == value)
                return;

            _empfangen = value;

            // Raises the change for the Empfangen display string, not for EmpfangenAnzahl.
            OnPropertyChanged(nameof(Empfangen));
        }
    }

    public int SendenGesamt
    {
        get => _sendenGesamt;
        set
        {
            if (_sendenGesamt == value)
                return;

            _sendenGesamt = value;

            OnPropertyChanged();
        }
    }
    public int GesendetAnzahl
    {
        get => _gesendet;
        set
        {
            if (_gesendet == value)
                return;

            _gesendet = value;

            OnPropertyChanged();
        }
    }
    /// <summary>
    /// Raises only ValidPropertyChanged, not PropertyChanged; CheckValid is the only caller shown.
    /// </summary>
    public bool IsValid
    {
        get => _valid;
        set
        {
            if (_valid == value)
                return;

            _valid = value;

            ValidPropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsValid)));
        }
    }

    #endregion
}
