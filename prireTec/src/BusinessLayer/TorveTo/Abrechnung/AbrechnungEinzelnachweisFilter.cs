using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;

namespace prireTec.BusinessLayer.TorveTo.Abrechnung
{
    /// <summary>
    /// The filter of a billing position's itemised entries: the position (0 or less: none), the kind of object charged
    /// (<see cref="WorkflowObjectId.All"/> for every kind the position holds) and part of the entry's name.
    /// </summary>
    public class AbrechnungEinzelnachweisFilter : FilterBase
    {
        private int _abrechnungPos;
        private WorkflowObjectId _selectedWorkflowObjectId = WorkflowObjectId.All;
        private string _name;

        public AbrechnungEinzelnachweisFilter(int kAbrechnungPos)
        {
            _abrechnungPos = kAbrechnungPos;
        }

        public int AbrechnungPos
        {
            get => _abrechnungPos;
            set => SetField(ref _abrechnungPos, value);
        }

        public WorkflowObjectId SelectedWorkflowObjectId
        {
            get => _selectedWorkflowObjectId;
            set => SetField(ref _selectedWorkflowObjectId, value);
        }

        /// <summary>The kinds of objects the position's entries name: All, then each kind.</summary>
        public List<WorkflowObjectId> WorkflowObjects { get; } = new List<WorkflowObjectId> { WorkflowObjectId.All };

        public string Name
        {
            get => _name;
            set => SetField(ref _name, value);
        }

        /// <summary>Offers the given kinds (after All) in place of the last position's.</summary>
        public void AddWorkflowObjects(List<WorkflowObjectId> workflowObjects)
        {
            WorkflowObjects.RemoveRange(1, WorkflowObjects.Count - 1);
            WorkflowObjects.AddRange(workflowObjects);
        }
    }
}
