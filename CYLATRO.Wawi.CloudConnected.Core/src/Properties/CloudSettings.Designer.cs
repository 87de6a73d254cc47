namespace CYLATRO.Wawi.CloudConnected.Core.Properties;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
[global::System.Configuration.SettingsProvider(typeof(global::CYLATRO.SettingsProviders.DatabaseSettingsProvider))]
internal sealed class CloudSettings : global::System.Configuration.ApplicationSettingsBase, global::CYLATRO.Cloud.Abstractions.IPersistedCloudSettings
{
    private static CloudSettings defaultInstance = ((CloudSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new CloudSettings())));

    public CloudSettings()
    {
        global::CYLATRO.SettingsProviders.ApplicationSettingsBaseExtensions.Register(this);
    }

    /// <summary>
    /// Returns the stored tenant id, or the value from the previous settings version
    /// when no tenant id is stored.
    /// </summary>
    public global::System.Guid GetEffectiveTenantId()
    {
        if (TenantId != global::System.Guid.Empty)
        {
            return TenantId;
        }

        return GetPreviousVersion(nameof(TenantId)) is global::System.Guid previousTenantId
            ? previousTenantId
            : global::System.Guid.Empty;
    }

    public static CloudSettings Default
    {
        get
        {
            return defaultInstance;
        }
    }

    void global::CYLATRO.Cloud.Abstractions.IPersistedCloudSettings.Reload()
    {
        Reload();
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
    [global::System.Configuration.SettingsManageabilityAttribute(global::System.Configuration.SettingsManageability.Roaming)]
    public global::System.Guid TenantId
    {
        get
        {
            return ((global::System.Guid)(this["TenantId"]));
        }
        set
        {
            this["TenantId"] = value;
        }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    [global::System.Configuration.SettingsManageabilityAttribute(global::System.Configuration.SettingsManageability.Roaming)]
    public string TenantSlug
    {
        get
        {
            return ((string)(this["TenantSlug"]));
        }
        set
        {
            this["TenantSlug"] = value;
        }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    [global::System.Configuration.SettingsManageabilityAttribute(global::System.Configuration.SettingsManageability.Roaming)]
    public string Environment
    {
        get
        {
            return ((string)(this["Environment"]));
        }
        set
        {
            this["Environment"] = value;
        }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("True")]
    [global::System.Configuration.SettingsManageabilityAttribute(global::System.Configuration.SettingsManageability.Roaming)]
    public bool CloudLoginAllowed
    {
        get
        {
            return ((bool)(this["CloudLoginAllowed"]));
        }
        set
        {
            this["CloudLoginAllowed"] = value;
        }
    }
}
