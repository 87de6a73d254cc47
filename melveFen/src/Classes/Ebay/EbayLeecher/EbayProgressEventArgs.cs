/*
 * Snapshot filled by EbayLeecherProgress for each ProgressChanged event: count, maximum, three
 * status texts and the clamped percentage.
 */
using System;

namespace melveFen.Classes.Ebay.EbayLeecher
{
    internal sealed class EbayProgressEventArgs : EventArgs
    {
        public int CurrentValue { get; set; }

        public int MaxValue { get; set; }

        public string DetailedStatus { get; set; }

        public string MainStatus { get; set; }

        public string Content { get; set; }

        public int ProgressPercentage { get; set; }
    }
}
