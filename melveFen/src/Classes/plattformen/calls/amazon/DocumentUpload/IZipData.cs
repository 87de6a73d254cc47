/*
 * Describes a file to be zipped: queue and file ids, name, bytes, whether it exists, and settable
 * validity and file-size flags.
 */
namespace melveFen.Classes.plattformen.calls.amazon.DocumentUpload;

internal interface IZipData
{
    public int QueueId { get;  }
    public int FileId { get;  }
    public bool IsValid { get; set; }
    public bool IsFilesizeValid { get; set; }
    public bool FileExists { get;  }
    public string Filename { get;  }
    public byte[] Data { get;  }
}
