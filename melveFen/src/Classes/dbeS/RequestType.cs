/*
 * Numbers the request kinds for dbeS exchanges. The explicit values fix each number, and Unknown
 * is the zero default.
 */
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Classes.dbeS
{
    public enum RequestType
    {
        Unknown = 0,
        UploadFiles = 1,
        UploadFileData = 2,
        DownloadFolders = 3,
        DownloadFilesInFolder = 4,
        CronjobTrigger = 5,
        CronjobStatus  =6,
        CronjobHistory = 7
    }
}
