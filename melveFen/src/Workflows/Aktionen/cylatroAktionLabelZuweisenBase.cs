/*
 * Abstract workflow action that adds, replaces or removes labels on an object of type T. On
 * execution it loads a fresh T by the input's browse key and stops quietly if that key does not
 * come back. It then parses the semicolon-separated LabelIds into integer keys, loads the matching
 * labels from tLabel, and throws if fewer labels come back than keys were parsed. Subclasses
 * validate the object, report its current label keys and perform the actual add and remove, while
 * exclusive mode is built here from those two via set differences. _labelPkList and _labelList are
 * rebuilt by FillKategorieList on every run, before the mode switch reads them.
 */
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using cyteVo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Controls;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Framework.Core.Tools.Linq;

namespace melveFen.Workflows.Aktionen;

/// <summary>
/// Vorlage für Labelzuweisende Worflow Aktionen.
/// </summary>
/// <typeparam name="T">Typ des Objektes.</typeparam>
[DisplayName("Gruppen zuweisen")]
[DataContract]
public abstract class cylatroAktionLabelZuweisenBase<T> : cylatroLiquidableAktion where T: class, IDispatchableObjekt, new()
{
    /// <summary>
    /// Raw semicolon-separated label keys as persisted; parsed only at execution time.
    /// </summary>
    private string _labelIds;
    /// <summary>
    /// Parsed label keys of the current run, handed to the mode handlers.
    /// </summary>
    private List<int> _labelPkList;
    /// <summary>
    /// Holds a HinzufuegeModus value stored as int.
    /// </summary>
    private int _modus;
    /// <summary>
    /// Labels actually found in the database for _labelPkList; only its count is checked here.
    /// </summary>
    private cylatroLabelList _labelList;

    /// <summary>
    /// Aktionsmodus.
    /// </summary>
    public enum HinzufuegeModus
    {
        /// <summary>
        /// Keine Aktion
        /// </summary>
        [Description("Bitte wählen")]
        None,

        /// <summary>
        /// Gruppen hinzufügen
        /// </summary>
        [Description("Gruppe hinzufügen")]
        Hinzufuegen,

        /// <summary>
        /// Gruppe zuweisen
        /// </summary>
        [Description("Gruppen setzen")]
        Exklusiv,

        /// <summary>
        /// Gruppen entfernen
        /// </summary>
        [Description("Gruppe entfernen")]
        Entfernen
    }

    /// <summary>
    /// Bestimmt den Modus der Zuweisung.
    /// </summary>
    [DataMember]
    [Require("Bitte wählen Sie einen Modus.")]
    public int Modus
    {
        get
        {
            return _modus;
        }
        set
        {
            // Change notification fires only when the value really changes.
            if (_modus != value)
            {
                _modus = value;
                RaisePropertyChanged(nameof(Modus));
            }
        }
    }

    /// <summary>
    /// Die gewählten Labels, durch Semikolon getrennt.
    /// </summary>
    [DataMember]
    [Require("Bitte wählen Sie eine Gruppe.")]
    public string LabelIds
    {
        get { return _labelIds; }
        set
        {
            if (!Equals(this._labelIds, value))
            {
                this._labelIds = value;
                this.RaisePropertyChanged("LabelIds");
            }
        }
    }

    /// <inheritdoc/>
    public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken cancellationToken)
    {
        base.AktionAusfuehren(logger, input, cancellationToken);
        // A new T is filled from the database by key instead of working on the passed input
        // object.
        var oInputObjekt = new T();
        int pkInputKey = ((IBrowsableObject)input).BrowsePK;
        ((IBrowsableObject)oInputObjekt).fillByBrowsePK(pkInputKey);
        // If loading did not yield the same key, the object no longer exists and the action ends
        // without error.
        if (((IBrowsableObject)oInputObjekt).BrowsePK != pkInputKey) return;


        this.FillKategorieList(input);
        // Each parsed key must match a loaded label; fewer rows than keys means some selected
        // labels were deleted.
        if (_labelList.Count < _labelPkList.Count)
        {
            throw new WorkflowException("Einige der gewählten Kategorien sind nicht mehr vorhanden.", 
                                        ((IBrowsableObject)input).BrowsePK, 
                                        WorkflowAktion.kWorkflowAktion, 
                                        "AktionAusfuehren");
        }

        CheckInputObjectAnThrowIfIsInvalid(oInputObjekt);

        // In exclusive mode this list is extended in place after labels are added.
        List<int> kundenHilfsList = this.GetAssignedLabelPks(oInputObjekt);

        // Modus None (0) or any value outside the enum reaches the default branch and throws.
        switch (Modus)
        {
            case (int)HinzufuegeModus.Entfernen:
                RemoveLabels(oInputObjekt, kundenHilfsList, _labelPkList, logger);
                break;
            case (int)HinzufuegeModus.Exklusiv:
                AssignLabelsExclusive(oInputObjekt, kundenHilfsList, _labelPkList, logger);
                break;
            case (int)HinzufuegeModus.Hinzufuegen:
                AssigneLabels(oInputObjekt, kundenHilfsList, _labelPkList, logger);
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <inheritdoc />
    protected abstract void CheckInputObjectAnThrowIfIsInvalid(T input);

    /// <inheritdoc />
    protected abstract List<int> GetAssignedLabelPks(T input);

    /// <inheritdoc />
    protected abstract void AssigneLabels(T input, List<int> assignedLabels, List<int> labelsToAdd, IWorkflowLogger logger);

    /// <inheritdoc />
    protected abstract void RemoveLabels(T input, List<int> assignedLabels, List<int> labelsToDelete, IWorkflowLogger logger);

    /// <inheritdoc/>
    public override string ToString()
    {
        // The stored int is cast back to the enum to show its Description text.
        string modusString = ((HinzufuegeModus)Modus).GetEnumDescription();
        return $"Modus: {modusString}";
    }

    private void FillKategorieList(IDispatchableObjekt input)
    {
        this._labelPkList = new List<int>();

        // Pieces that are not integers are skipped, so "4;;x;7" yields [4, 7].
        foreach (string str in LabelIds.Split(';'))
        {
            if (int.TryParse(str, out var labelpk))
            {
                this._labelPkList.Add(labelpk);
            }
        }

        // Throws when no piece parsed, for example an empty string or only separators.
        if (!this._labelPkList.Any())
        {
            throw new WorkflowException("Keine Labels ausgewählt", ((IBrowsableObject)input).BrowsePK, WorkflowAktion.kWorkflowAktion, "FillKategorieList");
        }

        
        _labelList = new cylatroLabelList();
        
        // ExecuteInSetsOf calls the callback per subset of the keys, each issuing one IN query;
        // all rows are appended to the same _labelList.
        _labelPkList.ExecuteInSetsOf(lables =>
        {
            _labelList.appendListFromDB(
                                        $@"
SELECT kLabel,
       nTyp,
       cName,
       cColor,
       bRowversion FROM dbo.tLabel WHERE kLabel IN ({String.Join(",", lables)})",
                                        MissingPropertiesMode.Ignore);
        });
    }

    /// <summary>
    /// Weist die gewählten Labels zu und entfernt alle übrigen Zuweisungen.
    /// </summary>
    /// <param name="input">Das Objekt dem ein Label hinzugefügt werden soll.</param>
    /// <param name="assignedLabels">Liste der bereits zugeordneten Labelpks.</param>
    /// <param name="labelsToEnsureAdded">Liste, der zu setzenden Labelpks.</param>
    /// <param name="logger">Logger</param>
    private void AssignLabelsExclusive(T input, List<int> assignedLabels, List<int> labelsToEnsureAdded, IWorkflowLogger logger)
    {
        // Example: assigned [1, 2], selected [2, 3] gives labelsToAdd [3] and labelToRemove [1].
        List<int> labelsToAdd = labelsToEnsureAdded.Except(assignedLabels).ToList();
        List<int> labelToRemove = assignedLabels.Except(labelsToEnsureAdded).ToList();

        if (labelsToAdd.Any())
        {
            AssigneLabels(input, assignedLabels, labelsToAdd, logger);
            // After adding, assignedLabels becomes [1, 2, 3] so RemoveLabels sees the current
            // assignment.
            assignedLabels.AddRange(labelsToAdd);
        }

        if (labelToRemove.Any())
        {
            RemoveLabels(input, assignedLabels, labelToRemove, logger);
        }
    }
}
