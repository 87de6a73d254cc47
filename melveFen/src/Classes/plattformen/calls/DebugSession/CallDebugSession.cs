/*
 * Collects the entries of one debug session in insertion order, together with its type and its
 * local start time. Entries returns a fresh read-only copy of the list on each read. Adding or
 * removing entries later does not change a copy already taken, but the entry objects themselves
 * are shared.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace melveFen.Classes.plattformen.calls.DebugSession
{
    public class CallDebugSession : ICallDebugSession
    {
        private readonly IList<CallDebugEntry> _entries;
        
        public CallDebugSession(SessionType type)
        {
            Type = type;
            StartDateTime = System.DateTime.Now;
            _entries = new List<CallDebugEntry>();
        }

        public void AddEntry(CallDebugEntry entry)
        {
            Trace.WriteLine("Schiebe Entry in DebugSession");
            _entries.Add(entry);
        }

        public SessionType Type { get; }

        public System.DateTime StartDateTime { get; }

        public IReadOnlyList<CallDebugEntry> Entries => _entries.ToList().AsReadOnly();

        public void RemoveEntry(CallDebugEntry entry)
        {
            // List.Remove drops the first entry equal by reference, since CallDebugEntry does not
            // override Equals. An entry that is not in the list is ignored.
            _entries.Remove(entry);
        }
    }
}
