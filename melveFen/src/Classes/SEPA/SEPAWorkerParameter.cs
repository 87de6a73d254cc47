/*
 * Carries the input for the SEPA export worker: which invoices to export, the collection date, and
 * the batch booking and follow-up debit flags.
 */
using System;
using System.Collections.Generic;
using prireTec.classes.virtualDBClasses.SEPA;

namespace melveFen.Classes.SEPA;

#nullable enable

/// <summary>
/// Parameter für den SEPA-Export-Worker.
/// </summary>
internal class SEPAWorkerParameter
{
    public List<IRechnungProxy> ExportierbareRechnungen { get; set; } = default!;
    
    public bool IstBatchbooking { get; set; }
    
    public DateTime Einzugsdatum { get; set; }
    
    public bool IstFolgelastschrift { get; set; }
}
