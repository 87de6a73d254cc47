using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using CYLATRO.Wawi.Kundenverwaltung.Core.Contracts.Business;
using Newtonsoft.Json.Linq;
using prireTec;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Kundenverwaltung.Core.Business;

/// <summary>
/// Checks VAT identification numbers at the EU's register (VIES) or, for a German company's foreign customers, at the
/// German federal tax office; each at the address of its setting (<see cref="cylatroOptions.UstIdPruefungVies"/>,
/// <see cref="cylatroOptions.UstIdPruefungBzSt"/>), else its public one. A valid number is noted with the customer
/// (tKunde.nUSTIDErfolgreichGeprüft, with the date), an invalid one is noted and reported as an error.
/// </summary>
public class VatCheckService : IVatCheckService
{
    private const string ViesAdresse = "https://ec.europa.eu/taxation_customs/vies/rest-api/check-vat-number";

    private const string BzStAdresse = "https://evatr.bff-online.de/evatrRPC";

    /// <summary>The federal tax office's answer for a valid number.</summary>
    private const string BzStGueltig = "200";

    public void CheckVies(string ustId, int kKunde)
    {
        string nummer = Normalisiert(ustId);

        string anfrage = new JObject { { "countryCode", nummer.Substring(0, 2) }, { "vatNumber", nummer.Substring(2) } }.ToString(Newtonsoft.Json.Formatting.None);
        string antwort;
        using (var client = new WebClient { Encoding = Encoding.UTF8 })
        {
            client.Headers[HttpRequestHeader.ContentType] = "application/json";
            antwort = client.UploadString(Adresse(cylatroOptions.UstIdPruefungVies, ViesAdresse), anfrage);
        }

        bool gueltig = (bool?)JObject.Parse(antwort)["valid"] ?? false;
        Merken(ustId, kKunde, gueltig, "EU-Register");
    }

    public void CheckBzSt(string eigeneUstId, string ustId, string firmenname, string ort, string plz, string strasse, int kKunde)
    {
        string adresse = Adresse(cylatroOptions.UstIdPruefungBzSt, BzStAdresse)
            + "?UstId_1=" + Uri.EscapeDataString(Normalisiert(eigeneUstId))
            + "&UstId_2=" + Uri.EscapeDataString(Normalisiert(ustId))
            + "&Firmenname=" + Uri.EscapeDataString(firmenname ?? string.Empty)
            + "&Ort=" + Uri.EscapeDataString(ort ?? string.Empty)
            + "&PLZ=" + Uri.EscapeDataString(plz ?? string.Empty)
            + "&Strasse=" + Uri.EscapeDataString(strasse ?? string.Empty);
        string antwort;
        using (var client = new WebClient { Encoding = Encoding.UTF8 })
        {
            antwort = client.DownloadString(adresse);
        }

        // The answer is a list of name/value pairs (XML-RPC params), among them ErrorCode.
        string fehlercode = XDocument.Parse(antwort).Descendants("param")
            .Select(param => param.Descendants("string").Select(wert => wert.Value).ToList())
            .Where(paar => paar.Count == 2 && paar[0] == "ErrorCode")
            .Select(paar => paar[1])
            .FirstOrDefault();
        Merken(ustId, kKunde, fehlercode == BzStGueltig, "Bundeszentralamt für Steuern, Code " + (fehlercode ?? "-"));
    }

    private static void Merken(string ustId, int kKunde, bool gueltig, string pruefstelle)
    {
        if (gueltig)
        {
            DB.executeNonQuery("UPDATE tKunde SET nUSTIDErfolgreichGeprüft = 1, dDatumUSTIDErfolgreichGeprüft = GETDATE() WHERE kKunde = @kKunde",
                new pelriTix("@kKunde", kKunde));
            return;
        }

        DB.executeNonQuery("UPDATE tKunde SET nUSTIDErfolgreichGeprüft = 0 WHERE kKunde = @kKunde", new pelriTix("@kKunde", kKunde));
        throw new InvalidOperationException($"Die UstId \"{ustId}\" ist nicht gültig ({pruefstelle}).");
    }

    private static string Adresse(string einstellung, string standard)
    {
        return string.IsNullOrWhiteSpace(einstellung) ? standard : einstellung.Trim();
    }

    private static string Normalisiert(string ustId)
    {
        return new string((ustId ?? string.Empty).Where(zeichen => !char.IsWhiteSpace(zeichen)).ToArray()).ToUpperInvariant();
    }
}
