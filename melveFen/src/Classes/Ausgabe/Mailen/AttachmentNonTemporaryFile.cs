namespace melveFen.Classes.Ausgabe.Mailen
{
    /// <summary>
    /// A file attached to a mail that stays where it is after sending (it is not a temporary file).
    /// </summary>
    public class AttachmentNonTemporaryFile
    {
        public AttachmentNonTemporaryFile(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; }
    }
}
