namespace CYLATRO.Wawi.CloudConnected.Core.Properties;


/// <summary>
///   Provides localized strings for the Core layer.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
internal class CloudConnectedCoreResource {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal CloudConnectedCoreResource() {
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
        get {
            if (ReferenceEquals(resourceMan, null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CYLATRO.Wawi.CloudConnected.Core.Properties.CloudConnectedCoreResource", typeof(CloudConnectedCoreResource).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }
    
    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
        get {
            return resourceCulture;
        }
        set {
            resourceCulture = value;
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to CYLATRO-Cloud API Gateway not reachable (DNS).
    /// </summary>
    internal static string CloudConnectedStatus_ApiGateway_Description {
        get {
            return ResourceManager.GetString("CloudConnectedStatus_ApiGateway_Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string for the help page URL shown when the API gateway is not reachable.
    /// </summary>
    internal static string CloudConnectedStatus_ApiGateway_Faulted_HelpUrl {
        get {
            return ResourceManager.GetString("CloudConnectedStatus_ApiGateway_Faulted_HelpUrl", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Der CYLATRO-Cloud API Gateway ist nicht erreichbar. Bitte überprüfe Deine Internetverbindung und ob das CYLATRO-Cloud-Backend erreichbar ist.
    /// </summary>
    internal static string CloudConnectedStatus_ApiGateway_Faulted_Tooltip {
        get {
            return ResourceManager.GetString("CloudConnectedStatus_ApiGateway_Faulted_Tooltip", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to CYLATRO-Cloud API Gateway.
    /// </summary>
    internal static string CloudConnectedStatus_ApiGateway_Name {
        get {
            return ResourceManager.GetString("CloudConnectedStatus_ApiGateway_Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to CYLATRO-Cloud Login Service not reachable.
    /// </summary>
    internal static string CloudConnectedStatus_CloudLoginService_Description {
        get {
            return ResourceManager.GetString("CloudConnectedStatus_CloudLoginService_Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to CYLATRO-Cloud Login Service.
    /// </summary>
    internal static string CloudConnectedStatus_CloudLoginService_Name {
        get {
            return ResourceManager.GetString("CloudConnectedStatus_CloudLoginService_Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to CYLATRO-Cloud Tunnel not reachable (DNS).
    /// </summary>
    internal static string CloudConnectedStatus_TunnelService_Description {
        get {
            return ResourceManager.GetString("CloudConnectedStatus_TunnelService_Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string for the help page URL shown when the tunnel is not reachable.
    /// </summary>
    internal static string CloudConnectedStatus_TunnelService_Faulted_HelpUrl {
        get {
            return ResourceManager.GetString("CloudConnectedStatus_TunnelService_Faulted_HelpUrl", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to Der CYLATRO-Cloud Tunnel ist nicht erreichbar. Bitte überprüfe Deine Internetverbindung und ob das CYLATRO-Cloud-Backend erreichbar ist.
    /// </summary>
    internal static string CloudConnectedStatus_TunnelService_Faulted_Tooltip {
        get {
            return ResourceManager.GetString("CloudConnectedStatus_TunnelService_Faulted_Tooltip", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string similar to CYLATRO-Cloud Tunnel.
    /// </summary>
    internal static string CloudConnectedStatus_TunnelService_Name {
        get {
            return ResourceManager.GetString("CloudConnectedStatus_TunnelService_Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string for the description of the Wawi API endpoint monitor.
    /// </summary>
    internal static string CloudConnectedCore_WawiApiEndpointMonitoring_Description {
        get {
            return ResourceManager.GetString("CloudConnectedCore_WawiApiEndpointMonitoring_Description", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string for the name of the Wawi API endpoint monitor.
    /// </summary>
    internal static string CloudConnectedCore_WawiApiEndpointMonitoring_Name {
        get {
            return ResourceManager.GetString("CloudConnectedCore_WawiApiEndpointMonitoring_Name", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string for the help page URL shown when the Wawi API does not answer.
    /// </summary>
    internal static string CloudConnectedCore_WawiApiEndpointMonitoring_NotAvailable_HelpUrl {
        get {
            return ResourceManager.GetString("CloudConnectedCore_WawiApiEndpointMonitoring_NotAvailable_HelpUrl", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string for the tooltip shown when the Wawi API does not answer.
    /// </summary>
    internal static string CloudConnectedCore_WawiApiEndpointMonitoring_NotAvailable_Tooltip {
        get {
            return ResourceManager.GetString("CloudConnectedCore_WawiApiEndpointMonitoring_NotAvailable_Tooltip", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string for the help page URL shown when the Wawi API is not set up for the cloud.
    /// </summary>
    internal static string CloudConnectedCore_WawiApiEndpointMonitoring_NotConfigured_HelpUrl {
        get {
            return ResourceManager.GetString("CloudConnectedCore_WawiApiEndpointMonitoring_NotConfigured_HelpUrl", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Looks up a localized string for the tooltip shown when the Wawi API is not set up for the cloud.
    /// </summary>
    internal static string CloudConnectedCore_WawiApiEndpointMonitoring_NotConfigured_Tooltip {
        get {
            return ResourceManager.GetString("CloudConnectedCore_WawiApiEndpointMonitoring_NotConfigured_Tooltip", resourceCulture);
        }
    }
}
