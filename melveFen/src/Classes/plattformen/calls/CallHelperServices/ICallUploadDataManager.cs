/*
 * Collects named byte files and UploadData entries for a call, each with its own add, list and
 * clear operations. GzipNutzdaten takes a gzip upload name.
 */
using System.Collections.Generic;

namespace melveFen.Classes.plattformen.calls.CallHelperServices;

public interface ICallUploadDataManager
{
    Dictionary<string, byte[]> GetAllUploadFiles();
    List<UploadData> GetAllUploadData();
    void ClearUploadFiles();
    void AddUploadFile(string cFilename, byte[] fileContent);
    void AddUploadData(UploadData uploadData);
    void ClearUploadData();
    bool AnyUploadFiles();
    void GzipNutzdaten(string gzipFileUpload);
}
