using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.Logging;

namespace melveFen.Classes.Marktplatzverwaltung.Amazon;

/// <summary>
/// Instances come only from Default and DraderioSuccessful, and each access builds a fresh object.
/// </summary>
public class FulfillmentSendResult
{
    internal static FulfillmentSendResult Default => new()
    {
        DraderioVersendet = false
    };
    
    internal static FulfillmentSendResult DraderioSuccessful => new()
    {
        DraderioVersendet = true
    };

    private FulfillmentSendResult()
    {
    }

    public bool DraderioVersendet { get; private set; }
}
