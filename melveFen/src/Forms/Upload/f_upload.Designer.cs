using CYLATRO.SettingsProviders;
namespace melveFen.Forms.Upload;

public class ListItemData(string cFileName, int nID, int nEventID, ListItemDataState eState = ListItemDataState.Ready)
{
    public string cFileName = cFileName;

    public ListItemDataState eState = eState;

    public int nEventID = nEventID;

    public int nID = nID;
}
[global::System.Configuration.SettingsProvider(typeof(DatabaseSettingsProvider))]
[global::System.Reflection.Obfuscation(Exclude = true)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
internal sealed class UploadSettings : System.Configuration.ApplicationSettingsBase
{
    private static UploadSettings defaultInstance = (UploadSettings)Synchronized(new UploadSettings());

    public UploadSettings()
    {
        this.Register();
    }

    public static UploadSettings Default => defaultInstance;

    [global::System.Configuration.UserScopedSettingAttribute]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    [global::System.Configuration.SettingsDescriptionAttribute("Speicher Pfad für den Upload Dialog")]
    public string SavePath
    {
        get => ((string)(this["SavePath"]));
        set => this["SavePath"] = value;
    }

    private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e)
    {
    }

    private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e)
    {
    }
}
