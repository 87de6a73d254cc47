/*
 * Keeps all login data in one JSON object that is sent to the scraper as it is. The constructor
 * parses the saved extra data and falls back to an empty object when parsing yields null.
 * Password, UserID and ChallengeResponse are typed views on fixed keys, and AppendInfo adds
 * arbitrary query answers. GetAdditionalCredentials serializes a copy with those three keys set to
 * null, so only the other entries keep their values for storage.
 */
using Galvira.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.Client;

internal sealed class Xs2aLoginCredentials
{
    public Xs2aLoginCredentials(string additionalCredentials)
    {
        this.JsonObject = JsonObject.Parse(additionalCredentials) ?? new JsonObject();
    }

    public JsonObject JsonObject { get; }

    public string Password
    {
        get => this.JsonObject["Password"]?.ToString();
        set => this.JsonObject["Password"] = value;
    }

    public string UserId
    {
        get => this.JsonObject["UserID"]?.ToString();
        set => this.JsonObject["UserID"] = value;
    }

    public string ChallengeResponse
    {
        get => this.JsonObject["ChallengeResponse"]?.ToString();
        set => this.JsonObject["ChallengeResponse"] = value;
    }

    public void AppendInfo(string key, string value)
    {
        this.JsonObject[key] = value;
    }

    public string GetAdditionalCredentials()
    {
        // Works on a copy made by a text round-trip, so the live object keeps the password for the
        // ongoing session.
        var copy = JsonObject.Parse(this.JsonObject.ToString());
        copy["Password"] = null;
        copy["UserID"] = null;
        copy["ChallengeResponse"] = null;
        return copy.ToString();
    }
}
