using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using melveFen.ControllerClasses.Connector.Abgleich.SaveClasses;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.Exceptions;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.Connector.Abgleich;

/// <summary>
/// The connection to the connector of an own shop: each call is a JSON-RPC 2.0 request, sent by HTTP POST to the
/// connector's address (for a shop, its record's cServerWeb) with the shop's token (cPasswortWeb) as bearer token;
/// the connector answers with the call's result, or with an error that is thrown as <see cref="ConnectorException"/>.
/// The first commit names this class and its calls but holds no wire format: this JSON-RPC form is this project's own.
/// </summary>
public class Connector
{
    private readonly Uri _adresse;
    private readonly string _token;
    private int _nAufruf;

    /// <summary>The connector of the shop, at the address and with the token of its record.</summary>
    public Connector(drameTor shop)
        : this(shop.cServerWeb, shop.cPasswortWeb)
    {
        Shop = shop;
    }

    /// <summary>A connector that no shop record names yet (a shop being set up).</summary>
    public Connector(string cAdresse, string cToken)
    {
        if (!Uri.TryCreate((cAdresse ?? string.Empty).Trim(), UriKind.Absolute, out _adresse)
            || (_adresse.Scheme != Uri.UriSchemeHttp && _adresse.Scheme != Uri.UriSchemeHttps))
        {
            throw new ConnectorException("Der Connector hat keine gültige Adresse: \"" + cAdresse + "\"");
        }

        _token = cToken ?? string.Empty;
    }

    /// <summary>The shop whose connector this is; none for a shop being set up.</summary>
    public drameTor Shop { get; }

    /// <summary>The kind of shop system behind the connector, as the connector names it.</summary>
    public string Identify()
    {
        return (string)Call("connector.identify", null)["shopType"] ?? string.Empty;
    }

    /// <summary>Activates the shop's customers, each in its customer group.</summary>
    public void ActivateCustomers(IEnumerable<KeyValuePair<int, int>> kundenMitGruppe)
    {
        var kunden = new JArray();
        foreach (KeyValuePair<int, int> kunde in kundenMitGruppe)
        {
            kunden.Add(new JObject { { "id", kunde.Key }, { "customerGroupId", kunde.Value } });
        }

        Call("customer.activate", kunden);
    }

    /// <summary>Sends the Wawi's customer to the shop, with the Wawi's key (host id) by which the connector knows it.</summary>
    public void PushCustomer(cylatroKunde kunde)
    {
        Call("customer.push", new JArray(new JObject
        {
            { "id", new JObject { { "host", kunde.kKunde } } },
            { "customerNumber", kunde.cKundenNr },
            { "customerGroupId", kunde.kKundenGruppe },
            { "salutation", kunde.cAnrede },
            { "title", kunde.cTitel },
            { "firstName", kunde.cVorname },
            { "lastName", kunde.cName },
            { "company", kunde.cFirma },
            { "street", kunde.cStrasse },
            { "extraAddressLine", kunde.cAdressZusatz },
            { "zipCode", kunde.cPLZ },
            { "city", kunde.cOrt },
            { "state", kunde.cBundesland },
            { "countryIso", kunde.cISO },
            { "phone", kunde.cTel },
            { "mobile", kunde.cMobil },
            { "fax", kunde.cFax },
            { "eMail", kunde.cEMail },
            { "vatNumber", kunde.cUSTID },
            { "websiteUrl", kunde.cWWW },
            { "discount", kunde.fRabatt }
        }));
    }

    /// <summary>The entities of a kind that the shop has new or changed for the Wawi (call &lt;kind&gt;.pull).</summary>
    public List<T> Pull<T>(string cArt)
        where T : BaseConnectorModel
    {
        return Call(cArt + ".pull", null).ToObject<List<T>>() ?? new List<T>();
    }

    /// <summary>
    /// Tells the connector the Wawi's keys of the entities saved, per kind the pairs of host and endpoint id, and the
    /// checksums (call connector.ack); nothing is sent when there is nothing to acknowledge.
    /// </summary>
    public void Ack(AckData ackData)
    {
        if (ackData.Data.Count == 0 && ackData.Checksums.Count == 0)
        {
            return;
        }

        var identities = new JObject();
        foreach (KeyValuePair<EntityType, List<Identity>> art in ackData.Data)
        {
            identities.Add(art.Key.ToString(), JArray.FromObject(art.Value));
        }

        Call("connector.ack", new JObject { { "identities", identities }, { "checksums", JArray.FromObject(ackData.Checksums) } });
    }

    /// <summary>The shop's configuration, as far as the Wawi takes it over: its customer groups (call connector.config).</summary>
    public GlobalData ConfigCall()
    {
        return Call("connector.config", null).ToObject<GlobalData>() ?? new GlobalData();
    }

    /// <summary>Makes the connector forget the Wawi's keys it holds for the shop's entities (call connector.clearMappings).</summary>
    public void ClearShopMappings()
    {
        Call("connector.clearMappings", null);
    }

    /// <summary>Sends one call to the connector and returns its result.</summary>
    internal JToken Call(string cMethode, JToken oParameter)
    {
        var oAnfrage = new JObject { { "jsonrpc", "2.0" }, { "method", cMethode }, { "id", ++_nAufruf } };
        if (oParameter != null)
        {
            oAnfrage.Add("params", oParameter);
        }

        JObject oAntwort;
        try
        {
            using (var oClient = new HttpClient())
            using (var oInhalt = new StringContent(oAnfrage.ToString(Formatting.None), Encoding.UTF8, "application/json"))
            {
                oClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _token);
                using (HttpResponseMessage oResponse = oClient.PostAsync(_adresse, oInhalt).GetAwaiter().GetResult())
                {
                    string cAntwort = oResponse.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    if (!oResponse.IsSuccessStatusCode && string.IsNullOrWhiteSpace(cAntwort))
                    {
                        throw new ConnectorException("Der Connector antwortet mit " + (int)oResponse.StatusCode + " " + oResponse.ReasonPhrase);
                    }

                    oAntwort = JObject.Parse(cAntwort);
                }
            }
        }
        catch (ConnectorException)
        {
            throw;
        }
        catch (Exception ex)
        {
            throw new ConnectorException("Der Connector unter " + _adresse + " ist nicht erreichbar: " + ex.Message, ex);
        }

        if (oAntwort["error"] is JObject oFehler)
        {
            throw new ConnectorException((string)oFehler["message"] ?? oFehler.ToString(Formatting.None));
        }

        return oAntwort["result"] ?? JValue.CreateNull();
    }
}
