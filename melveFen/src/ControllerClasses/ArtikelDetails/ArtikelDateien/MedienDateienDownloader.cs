/*
 * Rebuilds a shop's media directory and file tables from a listing fetched from the shop's web
 * server. DownloadMediaFiles loads the shop and deletes its existing rows. It then URL-escapes the
 * web credentials and posts them as form data. The reply is read as a ZIP archive whose first
 * entry holds XML. GetMediaFiles parses that XML and walks it with GetMediaDirsAndFilesRecursive,
 * which writes directories at once and collects files for one final write, all through the batch
 * opened in DownloadMediaFiles.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Dbo;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using prireTec.classes.solsaTec;
using Microsoft.Data.SqlClient;

namespace melveFen.ControllerClasses.ArtikelDetails.ArtikelDateien;

internal static class MedienDateienDownloader
{
    public static void DownloadMediaFiles(int shopId)
    {
        using (var dbConnection = DbConnectionManager.Current.GetDatabaseConnection())
        {
            using (var batch = dbConnection.BeginBatch())
            {
                // Daten löschen
                var shop = batch.Select<ShopEntity>().Where(s => s.Id == shopId).FindSingle();

                // The delete runs before the URL and credential checks, so it is issued even when
                // a later step returns early.
                batch.ExecuteNonQuery("DELETE FROM dbo.tMedienDir WHERE kShop = @kShop\r\nDELETE FROM dbo.tMedienFile WHERE kShop = @kShop",
                    new SqlParameter("@kShop", shop.Id));

                // URL prüfen
                if (string.IsNullOrEmpty(shop.ServerWeb)) { return; }

                // Benutzer und Passwort prüfen
                if (!TryEncodeString(shop.BenutzerWeb, out string strUserId)) { return; }
                if (!TryEncodeString(shop.PasswortWeb, out string strUserPwd)) { return; }

                // Mediendatei-Dateinamen vom Server holen
                string strRequestUri = shop.ServerWeb + "/dbeS/GetMediendateien_xml.php";
                // Both values were escaped by TryEncodeString, so an '&' or '=' inside a password
                // cannot split the form fields; for example "a&b" is sent as "a%26b".
                string strFormData = "userID=" + strUserId + "&userPWD=" + strUserPwd;

                if (!GetServerResponse(strRequestUri, strFormData, out byte[]? responseData)) { return; }

                GetMediaFiles(batch, shop, responseData);
            }
        }
    }

    /// <summary>
    /// Returns false only for null or empty input and true otherwise. When Uri.TryCreate rejects
    /// the string, the out value stays empty and an empty field is posted.
    /// </summary>
    private static bool TryEncodeString(string str, out string strURLEncoded)
    {
        strURLEncoded = string.Empty;

        if (string.IsNullOrEmpty(str))
        {
            return false;
        }

        // With RelativeOrAbsolute most plain strings parse as relative URIs, and EscapeDataString
        // percent-encodes every reserved character of the original text.
        if (Uri.TryCreate(str, UriKind.RelativeOrAbsolute, out Uri? resultUri))
        {
            // HTTP Url, sonst wird der String nicht escapt
            strURLEncoded = Uri.EscapeDataString(resultUri.OriginalString);
        }

        return true;
    }

    private static bool GetServerResponse(string strURL, string strFormData, out byte[]? responseData)
    {
        responseData = null;

        // Only absolute http or https URLs are posted; anything else returns false without showing
        // a message.
        if (!Uri.TryCreate(strURL, UriKind.Absolute, out Uri? resultUri) || (resultUri.Scheme != Uri.UriSchemeHttp && resultUri.Scheme != Uri.UriSchemeHttps))
        {
            return false;
        }

        using (WebClient webClient = new())
        {
            try
            {
                webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                // The form data is sent as ASCII bytes, which matches the percent-escaped values
                // built by the caller.
                responseData = webClient.UploadData(strURL, "POST", Encoding.ASCII.GetBytes(strFormData));
            }
            catch (WebException ex)
            {
                ShowMessage(ex.Message);
                return false;
            }

            // A reply shorter than 10 bytes is taken as rejected credentials, so the caller stops
            // before trying to open it as an archive.
            if (responseData != null && responseData.Length < 10)
            {
                ShowMessage(Properties.Resources.Artikelmediendateien_Fehlermeldung_FalscheZugangsdaten);
                return false;
            }
        }

        return true;
    }

    private static void ShowMessage(string message)
    {
        // The message service is resolved anew on each call rather than held in a field.
        var instanceResolver = new InstanceResolver();
        var messageService = instanceResolver.GetInstance<IMessageWindowService>();
        messageService.ShowMessage(message, false);
    }

    private static void GetMediaFiles(IDatabaseConnection connection, ShopEntity shop, byte[] responseData)
    {
        XDocument xDoc;
        using (MemoryStream stream = new MemoryStream(responseData))
        {
            ZipArchive archive;
            try
            {
                // The constructor throws InvalidDataException when the reply is not a readable ZIP
                // archive; the message is shown and nothing is written.
                archive = new ZipArchive(stream, ZipArchiveMode.Read);
            }
            catch (InvalidDataException ex)
            {
                ShowMessage(ex.Message);
                return;
            }

            using (archive)
            {
                if (archive.Entries.Count == 0)
                {
                    return;
                }

                // Only the first archive entry is read, and any further entries are ignored.
                using (Stream gzipStream = archive.Entries[0].Open())
                {
                    using (StreamReader sr = new StreamReader(gzipStream))
                    {
                        try
                        {
                            string xmlString = sr.ReadToEnd();

                            // Every '&' not starting a predefined or numeric entity becomes "&amp;" so the parse
                            // accepts raw ampersands, e.g. "A&B" becomes "A&amp;B". The one-second
                            // regex timeout throws into the catch below.
                            xmlString =
                                new Regex("&(?!(?:amp|lt|gt|quot|apos|#[0-9]+|#x[0-9a-f]+);)", RegexOptions.IgnoreCase, TimeSpan.FromSeconds(1)).Replace(
                                    xmlString, "&amp;");

                            xDoc = XDocument.Parse(xmlString);
                        }
                        catch (Exception ex)
                        {
                            ShowMessage(ex.Message);
                            return;
                        }
                    }
                }
            }
        }

        if (xDoc.Root == null)
        {
            return;
        }

        var medienfileList = new cylatroMedienfileList();
        // The document's only top-level element is its root, so the walk starts there with no
        // parent, and first-level directories get kParentDir 0.
        foreach (XElement element in xDoc.Elements())
        {
            GetMediaDirsAndFilesRecursive(connection, medienfileList, shop, element, null);
        }

        // All files from the whole tree are written in one call, after every directory has been
        // created.
        connection.Create(medienfileList);
    }

    private static void GetMediaDirsAndFilesRecursive(IDatabaseConnection connection, cylatroMedienfileList medienfileList, ShopEntity shop, XElement xml, cylatroMediendir? parentDir)
    {
        // Each directory is created before its subdirectories and files. They read sDir.kMedienDir
        // only after Create has run on sDir, so they see whatever key Create sets.
        foreach (XElement element in xml.Elements("dir"))
        {
            var sDir = new cylatroMediendir
            {
                cName = (string)element.Attribute("cName"),
                kParentDir = parentDir?.kMedienDir ?? 0,
                nDel = 0,
                kShop = shop.Id
            };

            // Dir erstellen
            connection.Create(new[] { sDir });

            // SubDirs erstellen
            GetMediaDirsAndFilesRecursive(connection, medienfileList, shop, element, sDir);

            // Dateien erstellen
            medienfileList.AddRange(element
                .Elements("file")
                .Select(fileElement => new cylatroMedienfile
                {
                    cName = (string)fileElement.Attribute("cName"),
                    dTime = Convert.ToDateTime((string)fileElement.Attribute("dTime")),
                    kMedienDir = sDir.kMedienDir,
                    kShop = shop.Id,
                    nDel = 0,
                    nSize = int.Parse((string)fileElement.Attribute("nSize"))
                }));
        }
    }
}
