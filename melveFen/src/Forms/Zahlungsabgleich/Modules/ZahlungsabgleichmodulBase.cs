/*
 * Shared base for payment-matching modules whose settings of type TSettings are stored as JSON.
 * Initialisieren sets the instance id, deserializes the settings and copies the account entities,
 * and HoleEinstellungen serializes Settings back. GetZahlungsanbieterKonten pairs the accounts the
 * subclass reports with their stored entities, then appends stored entities that are no longer
 * reported as entries with no account. Subclasses supply naming, commands, the account lookup and
 * the create and edit dialogs.
 */
using System.Diagnostics;
using System.Windows.Forms;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using CYLATRO.Entities.dbo.Table;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules;

internal abstract class ZahlungsabgleichmodulBase<TSettings> : IZahlungsabgleichModul, IZahlungsabgleichLizenzModulInfo
    where TSettings : new()
{
    /// <summary>
    /// Runs once for each closed generic type before its first use, so Galvira registration happens
    /// before any module is constructed.
    /// </summary>
    static ZahlungsabgleichmodulBase()
    {
        GalviraApi.Register();
    }

    /// <inheritdoc />
    public BatchSyncDeltaBindingList<ZahlungsabgleichKontoEntity> AccountEntities { get; private set; } = new();

    /// <inheritdoc />
    public abstract string Bezeichnung { get; }

    /// <inheritdoc />
    public abstract string Beschreibung { get; }

    /// <inheritdoc />
    public abstract IList<IZahlungsabgleichCustomCommand> CustomCommands { get; }

    protected ZahlungsabgleichmodulBase(Guid modulId, string modulName)
    {
        // An empty id throws ArgumentException, while modulName is stored without any check.
        if (modulId == Guid.Empty)
        {
            throw new ArgumentException("valid unique modul id must be given for current instance!.", nameof(modulId));
        }

        ModulId = modulId;
        Modulname = modulName;
    }

    /// <inheritdoc />
    public Guid ModulId { get; }

    /// <inheritdoc/> 
    public virtual string Modulname { get; }

    /// <inheritdoc/> 
    public virtual string Lizenzzusatz { get; }

    /// <inheritdoc />
    public int InstanceId { get; set; }

    /// <inheritdoc />
    public bool IsDirty { get; set; }

    /// <inheritdoc />
    public string Credentials { get; set; }

    /// <inheritdoc />
    public virtual Type RequiredLicense => typeof(CYLATRO.Wawi.License.Core.Contracts.Domain.Request.ZahlungsabgleichSdkRequest);

    /// <inheritdoc />
    public virtual bool HatEigenenProgress => false;

    public virtual bool IstKonfiguriert => true;

    /// <inheritdoc />
    public string InstanceName => GetInstanceName();

    protected TSettings Settings { get; set; }

    protected virtual void DeserializeSettings(string settings)
    {
        // Null or empty settings give a fresh TSettings; otherwise Json.NET fills it using the
        // shared compact serializer settings, and any exception reaches Initialisieren.
        if (string.IsNullOrEmpty(settings))
        {
            Settings = new TSettings();
            return;
        }

        Settings = JsonConvert.DeserializeObject<TSettings>(settings, CompactedOutputJsonSerializerSettings.Instance);
    }

    protected abstract string GetInstanceName();
    public abstract IEnumerable<IZahlungsabgleichKonto> GetZahlungsabgleichKonten();

    public virtual IEnumerable<IZahlungsanbieterKontoModel> GetZahlungsanbieterKonten()
    {
        // ToList runs GetZahlungsabgleichKonten only once, so the Except below compares against
        // the same models that are returned.
        var cylatroAccounts = GetZahlungsabgleichKonten()
            .Select(x => new ZahlungsanbieterKontoModel(x.AccountEntity, x))
            .ToList();

        // Except uses the entities' default equality, which is reference equality unless the
        // entity type overrides it, and it drops duplicates. Each unmatched stored entity becomes
        // a model with a null account.
        var disconnectedAccounts = AccountEntities
            .Except(cylatroAccounts.Select(x => x.AccountEntity))
            .Select(disconnectedAccount => new ZahlungsanbieterKontoModel(disconnectedAccount, null));

        return cylatroAccounts.Concat(disconnectedAccounts);
    }

    /// <inheritdoc />
    public bool Initialisieren(int internalId, string settings, IEnumerable<ZahlungsabgleichKontoEntity> accounts)
    {
        // Set before the try, so the new id stays even when false is returned.
        InstanceId = internalId;

        try
        {
            DeserializeSettings(settings);

            // The previous list is replaced only after the settings deserialize. A null accounts
            // argument throws inside the try and also yields false.
            AccountEntities = new(accounts.ToList());
        }
        catch (Exception ex)
        {
            // Failure is only traced, so callers get false and no exception.
            Trace.WriteLine(string.Format(Resources.ZahlungResources.Zahlungsmodul_Error_Deserialize, internalId, ex.Message));
            return false;
        }

        return true;
    }

    public abstract IZahlungsabgleichModul CreateNew();

    public abstract bool Anlegen(IWin32Window parentForm);

    public abstract bool Bearbeiten(IWin32Window parentForm);

    public virtual string HoleEinstellungen()
    {
        // If Settings has not been set, this serializes null.
        return JsonConvert.SerializeObject(Settings, CompactedOutputJsonSerializerSettings.Instance);
    }

    public virtual void PostSave(int kZahlungsabgleichModul)
    {
    }
}
