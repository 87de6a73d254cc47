/*
 * Plain settable progress data: current and maximum values, two status texts and a percentage,
 * with no computation linking them.
 */
using CYLATRO.Shared;
using System;

namespace melveFen.Classes.CsvImport
{
    internal sealed class ProgressEventArgs: EventArgs
    {
        public int CurrentValue { set; get; }

        public int MaxValue { set; get; }

        public string DetailedStatus { set; get; }

        public string MainStatus { set; get; }

        public int ProgressPercentage { set; get; }
    }
}
