using System.Linq;
using System.Reflection;

namespace CYLATRO.Data.Contracts.TransferObjects.Workflow
{
    /// <summary>
    /// The name of a kind of workflow object as entries written by workflows (the customer history) keep it.
    /// </summary>
    public static class WorkflowObjectIdToStringConverter
    {
        /// <summary>
        /// The kind's name (<c>Auftrag</c>, <c>Rechnung</c>, …), the first one declared where a kind has two
        /// (<c>Kunde</c>, not <c>ContactManagement_Contact</c>); the number of a kind that has no name.
        /// </summary>
        public static string ToString(WorkflowObjectId objectId)
        {
            return typeof(WorkflowObjectId).GetFields(BindingFlags.Public | BindingFlags.Static)
                       .FirstOrDefault(f => (WorkflowObjectId)f.GetValue(null) == objectId)?.Name
                   ?? ((int)objectId).ToString();
        }
    }
}
