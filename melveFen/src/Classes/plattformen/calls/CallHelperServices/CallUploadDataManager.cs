/*
 * Gathers what a call uploads: named raw files in a dictionary and UploadData items in a list.
 * Both keep the first entry for a name and ignore later duplicates. GzipNutzdaten compresses a
 * text payload into the file "data.gz" and logs failures as information lines on the debug entry
 * instead of throwing. The getters return the live collections, so callers see and can change the
 * same instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace melveFen.Classes.plattformen.calls.CallHelperServices;

internal class CallUploadDataManager : ICallUploadDataManager
{
    private readonly CallDebugEntryManager _callDebugEntryManager;
    private readonly Dictionary<string, byte[]> _dictUploadFiles;
    private readonly List<UploadData> _dictUploadData;

    public CallUploadDataManager(CallDebugEntryManager callDebugEntryManager)
    {
        _callDebugEntryManager = callDebugEntryManager;
        _dictUploadFiles = new Dictionary<string, byte[]>(StringComparer.InvariantCulture);
        _dictUploadData = new List<UploadData>();
    }

    public Dictionary<string, byte[]> GetAllUploadFiles()
    {
        return _dictUploadFiles;
    }

    public List<UploadData> GetAllUploadData()
    {
        return _dictUploadData;
    }

    public void ClearUploadFiles()
    {
        _dictUploadFiles.Clear();
    }
    
    public void AddUploadFile(string cFilename, byte[] fileContent)
    {
        // Files with an empty name or empty content are silently dropped, as is a second file
        // whose name is already present.
        if (cFilename.Length > 0 && fileContent.Length > 0 && !_dictUploadFiles.ContainsKey(cFilename))
        {
            _dictUploadFiles.Add(cFilename, fileContent);
        }
    }

    public void AddUploadData(UploadData uploadData)
    {
        // Items without a name, or whose name already exists (compared case-sensitively), are
        // skipped.
        if (!string.IsNullOrEmpty(uploadData.Name) &&
            !_dictUploadData.Any(item => item.Name.Equals(uploadData.Name)))
        {
            _dictUploadData.Add(uploadData);
        }
    }

    public void ClearUploadData()
    {
        _dictUploadData.Clear();
    }

    public bool AnyUploadFiles()
    {
        return _dictUploadFiles.Any();
    }
    public void GzipNutzdaten(string gzipFileUpload)
    {
        if (gzipFileUpload.Length <= 0) return;

        var memStream = new MemoryStream(Encoding.UTF8.GetBytes(gzipFileUpload));
        var outMemStream = new MemoryStream();

        try
        {
            // leaveOpen is true so outMemStream stays usable after Close, which must run first to
            // flush the final gzip block and trailer.
            var zipStream = new GZipStream(outMemStream, CompressionMode.Compress, true);
            var buffer = new byte[4096];
            int bytesRead;
            while ((bytesRead = memStream.Read(buffer, 0, buffer.Length)) > 0)
                zipStream.Write(buffer, 0, bytesRead);
            zipStream.Close();
        }
        catch (Exception ex)
        {
            _callDebugEntryManager.AddInformation("Gzip nicht erstellt: " + ex.Message);
        }

        if (outMemStream.Length > 0)
        {
            outMemStream.Position = 0;
            // Because AddUploadFile keeps the first entry, a second call does not replace an
            // existing data.gz.
            AddUploadFile("data.gz", outMemStream.ToArray());
        }
        else
        {
            _callDebugEntryManager.AddInformation("FEHLER: GZIP Nutzdaten wurden nicht erstellt");
        }
    }
}
