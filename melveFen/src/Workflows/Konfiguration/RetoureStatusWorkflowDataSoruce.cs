/*
 * Supplies the return statuses offered to the workflow configurator. Either a function set through
 * Register or, by default, the active statuses from the database are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;
using melveFen.Forms.Workflows;

namespace melveFen.Workflows.Konfiguration
{
    public class RetoureStatusWorkflowDataSoruce : IWorkflowConfiguratorDataSoruce<RetoureStatusWorkflowDataSoruce>
    {
        private static Func<IList<cylatroRmstatus>> _getStatesFunction = null;

        private static RetoureStatusWorkflowDataSoruce _instance;
        /// <summary>
        /// Each construction replaces the shared static instance, so Instance returns the most
        /// recently built object, whichever object it is read from.
        /// </summary>
        public RetoureStatusWorkflowDataSoruce()
        {
            _instance = this;
        }

        public RetoureStatusWorkflowDataSoruce Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// After this call, GetAvailableStates goes back to the database lookup.
        /// </summary>
        public static void Flush()
        {
            _getStatesFunction = null;
        }

        public static void Register(Func<IList<cylatroRmstatus>> getStatesFunction)
        {
            _getStatesFunction = getStatesFunction;
        }

        public IList<cylatroRmstatus> GetAvailableStates()
        {
            if (_getStatesFunction == null)
            {
                var col = cylatroRmstatusList.FindAll().Where(s => s.IstAktiv).ToList();
                // A blank status is placed first, so the list always begins with an empty entry.
                col.Insert(0, new cylatroRmstatus());
                return col;
            }

            return _getStatesFunction();
        }
    }
}
