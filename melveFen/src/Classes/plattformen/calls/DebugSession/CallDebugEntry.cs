/*
 * One logged call: its request, its result, a display name and free-text notes. WriteSession skips
 * an entry until MarkAsReadyForSaveAndDelete has been called on it. CreateDateTime is taken from
 * local time when the entry is constructed.
 */
using System;
using System.Collections.Generic;

namespace melveFen.Classes.plattformen.calls.DebugSession
{
    public class CallDebugEntry
    {
        public bool ReadyForSaveAndDelete { get; private set; }

        public void MarkAsReadyForSaveAndDelete()
        {
            ReadyForSaveAndDelete = true;
        }
        
        public DateTime CreateDateTime { get; } = DateTime.Now;

        public string Name { get; set; } = "No Name";
        
        public readonly CallDebugRequest Request = new CallDebugRequest();

        public readonly CallDebugResult Result = new CallDebugResult();

        public IList<string> Information { get; set; } = new List<string>();
    }
}
