/*
 * Holds in memory the data the cloud tests would otherwise read from the database. FakeOAuthStore
 * serves both OAuth repository interfaces from one object, so a configuration and its tokens are
 * written and read together. FakeSettingsStore is a SettingsProvider that keeps serialized values
 * by property name, so a Reload returns what the last save wrote.
 */
using System.Collections.Specialized;
using System.Configuration;
using CYLATRO.Framework.Core.OAuth;

namespace CYLATRO.Wawi.CloudConnected.Core.Tests;

/// <summary>
/// The OAuth configurations and tokens as the database would keep them, in memory.
/// </summary>
internal sealed class FakeOAuthStore : IOAuthConfigRepo, IOAuthTokenRepo
{
    /// <summary>
    /// Keyed by configuration Id. AddOrUpdate and Update both overwrite whatever entry has the same
    /// Id.
    /// </summary>
    private readonly Dictionary<string, OAuthConfig> _configs = new Dictionary<string, OAuthConfig>();
    private readonly List<IOAuthToken> _tokens = new List<IOAuthToken>();
    /// <summary>
    /// The last token key handed out. It is incremented before use, so the first token gets 1, and
    /// keys are not reused after a deletion.
    /// </summary>
    private int _nextKey;

    /// <summary>
    /// Returns null for an unknown id instead of throwing.
    /// </summary>
    public OAuthConfig GetById(string id) => _configs.TryGetValue(id, out var config) ? config : null;

    public void AddOrUpdate(OAuthConfig config) => _configs[config.Id] = config;

    public void Update(OAuthConfig config) => _configs[config.Id] = config;

    /// <summary>
    /// The query results are copied with ToList, so callers can keep enumerating them while the
    /// store changes.
    /// </summary>
    public IEnumerable<IOAuthToken> GetByConfiguration(string configurationId) => _tokens.Where(token => token.ConfigurationId == configurationId).ToList();

    public IEnumerable<IOAuthToken> GetAll() => _tokens.ToList();

    public IOAuthToken GetByKey(int key) => _tokens.SingleOrDefault(token => token.Key == key);

    /// <summary>
    /// Keeps at most one token per configuration by removing the old ones first. For example,
    /// storing "alt" and then "neu" leaves only "neu", with key 2.
    /// </summary>
    public IOAuthToken AddOrUpdateForConfiguration(string configurationId, IOAuthAuthorization authorization)
    {
        DeleteByConfiguration(configurationId);
        var token = new OAuthToken(++_nextKey, configurationId, authorization);
        _tokens.Add(token);
        return token;
    }

    public void DeleteByConfiguration(string configurationId) => _tokens.RemoveAll(token => token.ConfigurationId == configurationId);
}

/// <summary>
/// The settings table (dbo.tSetting) in memory.
/// </summary>
internal sealed class FakeSettingsStore : SettingsProvider
{
    /// <summary>
    /// Serialized values by property name. Names that were never saved are absent from this
    /// dictionary.
    /// </summary>
    private readonly Dictionary<string, object> _stored = new Dictionary<string, object>();

    public FakeSettingsStore()
    {
        Initialize(nameof(FakeSettingsStore), new NameValueCollection());
    }

    public override string ApplicationName { get; set; } = "Tests";

    public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
    {
        var values = new SettingsPropertyValueCollection();
        foreach (SettingsProperty property in collection)
        {
            var value = new SettingsPropertyValue(property);
            // Only properties that were saved before get a SerializedValue; the others fall back
            // to their declared default.
            if (_stored.TryGetValue(property.Name, out var serialized))
            {
                value.SerializedValue = serialized;
            }

            // Freshly loaded values count as unchanged.
            value.IsDirty = false;
            values.Add(value);
        }

        return values;
    }

    public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
    {
        foreach (SettingsPropertyValue value in collection)
        {
            // Stores every value it is passed, overwriting by name.
            _stored[value.Name] = value.SerializedValue;
        }
    }
}
