using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Http;
using System.Xml.Serialization;
using prireTec;

namespace melveFen.Classes.dbeS;

/// <summary>
/// The XML exchange with an online shop: each request goes by HTTP POST to its script of the shop's sync interface
/// (dbeS) under the address of the shop's record in tShop (cServerWeb), with the shop's login (cBenutzerWeb,
/// cPasswortWeb) as userID and userPWD; the shop answers with a <see cref="ResponseData"/> as XML.
/// </summary>
public class WebSyncXml
{
    /// <summary>The folder of the shop's sync interface, appended to the shop's address; each request has its script there (as GetMediendateien_xml.php).</summary>
    private const string DBES_PFAD = "/dbeS/";

    private readonly int _kShop;

    public WebSyncXml(int kShop)
    {
        _kShop = kShop;
    }

    /// <summary>
    /// Reports the invoice of the online order to the shop. True when the shop took it, with the shop's message (if any)
    /// in cError; false with the reason in cError.
    /// </summary>
    public bool createInvoice(int kInetBestellung, int kSprache, out string cError)
    {
        try
        {
            ResponseData oAntwort = Senden("CreateInvoice", new Dictionary<string, string>
            {
                { "kInetBestellung", kInetBestellung.ToString() },
                { "kSprache", kSprache.ToString() }
            });
            cError = oAntwort.oData as string ?? string.Empty;
            return true;
        }
        catch (WebSyncRemoteErrorException ex)
        {
            cError = ex.Message;
            return false;
        }
        catch (WebSyncXmlException ex)
        {
            cError = ex.InnerException == null ? ex.Message : ex.Message + ": " + ex.InnerException.Message;
            return false;
        }
    }

    /// <summary>The files that the customer uploaded in the shop for the order.</summary>
    public List<SystemFile> getUploadFiles(int kBestellung)
    {
        ResponseData oAntwort = Senden(RequestType.UploadFiles, new Dictionary<string, string> { { "kBestellung", kBestellung.ToString() } });
        return new List<SystemFile>(oAntwort.oData as SystemFile[] ?? new SystemFile[0]);
    }

    /// <summary>One uploaded file with its content (bData).</summary>
    public SystemFile getUploadFileData(int kFileID)
    {
        ResponseData oAntwort = Senden(RequestType.UploadFileData, new Dictionary<string, string> { { "kFileID", kFileID.ToString() } });
        return oAntwort.oData as SystemFile ?? throw new WebSyncXmlException("Der Onlineshop " + _kShop + " hat die Datei " + kFileID + " nicht geschickt.");
    }

    /// <summary>Sends an XML document of the shop sync (the queues' requests) to the shop's script, in the field xml.</summary>
    public void SendeXml(string cSkript, System.Xml.Linq.XElement oXml)
    {
        Senden(cSkript, new Dictionary<string, string> { { "xml", oXml.ToString(System.Xml.Linq.SaveOptions.DisableFormatting) } });
    }

    /// <summary>A request of the shop's file exchange: its script is named after the request, its wire code goes along.</summary>
    private ResponseData Senden(RequestType eRequest, IDictionary<string, string> oWerte)
    {
        return Senden(eRequest.ToString(), new Dictionary<string, string>(oWerte) { { "eRequest", ((int)eRequest).ToString() } });
    }

    /// <summary>
    /// Sends one request to the shop and returns its answer; a failed exchange throws <see cref="WebSyncXmlException"/>,
    /// an answer other than <see cref="ResponseType.Ok"/> <see cref="WebSyncRemoteErrorException"/>.
    /// </summary>
    private ResponseData Senden(string cSkript, IDictionary<string, string> oWerte)
    {
        DataRow oShop = DB.getSingleDataRow("SELECT cServerWeb, cBenutzerWeb, cPasswortWeb FROM dbo.tShop WHERE kShop = @kShop",
            new pelriTix("kShop", _kShop));
        string cAdresse = oShop == null ? string.Empty : Convert.ToString(oShop["cServerWeb"]).Trim();
        if (!Uri.TryCreate(cAdresse.TrimEnd('/') + DBES_PFAD + cSkript + "_xml.php", UriKind.Absolute, out Uri oUri)
            || (oUri.Scheme != Uri.UriSchemeHttp && oUri.Scheme != Uri.UriSchemeHttps))
        {
            throw new WebSyncXmlException("Der Onlineshop " + _kShop + " hat keine gültige Adresse: \"" + cAdresse + "\"");
        }

        var oFelder = new Dictionary<string, string>(oWerte)
        {
            { "userID", Convert.ToString(oShop["cBenutzerWeb"]) },
            { "userPWD", Convert.ToString(oShop["cPasswortWeb"]) }
        };

        ResponseData oAntwort;
        try
        {
            using (var oClient = new HttpClient())
            using (HttpResponseMessage oResponse = oClient.PostAsync(oUri, new FormUrlEncodedContent(oFelder)).GetAwaiter().GetResult())
            {
                oResponse.EnsureSuccessStatusCode();
                string cXml = oResponse.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                using (var oReader = new StringReader(cXml))
                {
                    oAntwort = (ResponseData)new XmlSerializer(typeof(ResponseData), new[] { typeof(SystemFile), typeof(SystemFile[]), typeof(SystemFolder) }).Deserialize(oReader);
                }
            }
        }
        catch (Exception ex)
        {
            throw new WebSyncXmlException(ex);
        }

        if (oAntwort.nCode != ResponseType.Ok)
        {
            throw new WebSyncRemoteErrorException(oAntwort.oData as string ?? oAntwort.nCode.ToString());
        }

        return oAntwort;
    }
}
