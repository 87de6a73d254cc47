/*
 * Holds a file's raw bytes, path parts, id, byte count and upload value in public fields that no
 * code here keeps in sync.
 */
namespace melveFen.Classes.dbeS;

public class SystemFile
{
    public byte[] bData;
    public string cDirname;
    public string cExtension;
    public string cFilename;
    public string cFilepath;
    public string cRelFilepath;
    public int kFileID;
    public long nBytes;
    public int nUploaded;
}
