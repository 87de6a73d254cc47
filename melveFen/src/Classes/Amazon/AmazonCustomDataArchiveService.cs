using System.IO;
using System.Net;
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Amazon;

/// <summary>
/// Fetches the archive of a customised Amazon order position from the address Amazon gave for it
/// (<see cref="melveFen.Classes.plattformen.calls.amazon.CallAmazonHolCustomData.ArchiveUrl"/>) and keeps it in the
/// program's application data, one file a position: cylatro-software/AmazonCustom/&lt;account&gt;/&lt;order&gt;/&lt;position&gt;.zip
/// (no file names a place: chosen, beside the program's other files there); a fetched one is fetched again.
/// </summary>
public class AmazonCustomDataArchiveService : IAmazonCustomDataArchiveService
{
    public void GetAmazonCustomDataArchive(miroDex amazonKonto, string archiveUrl, string orderId, string orderItemId)
    {
        string ordner = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "cylatro-software",
            "AmazonCustom", Dateiname(amazonKonto.kUser.ToString()), Dateiname(orderId));
        Directory.CreateDirectory(ordner);
        using (var client = new WebClient())
        {
            client.DownloadFile(archiveUrl, Path.Combine(ordner, Dateiname(orderItemId) + ".zip"));
        }
    }

    /// <summary>The text as a file name: each character a file name may not hold becomes "_".</summary>
    private static string Dateiname(string text)
    {
        foreach (char zeichen in Path.GetInvalidFileNameChars())
        {
            text = (text ?? string.Empty).Replace(zeichen, '_');
        }
        return text;
    }
}
