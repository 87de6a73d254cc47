/*
 * A mail attachment whose MIME content type is detected by MimeTools, built either from a path
 * string or from a FileInfo's full path.
 */
namespace melveFen.Classes.Mail.Messages.Attachments
{
    using System.IO;
    using System.Net.Mail;

    class FileAttachment : Attachment
    {
        public FileAttachment(string filename)
            : base(filename, MimeTools.DetectContentType(filename))
        {
        }

        public FileAttachment(FileInfo file)
            : base(file.FullName, MimeTools.DetectContentType(file))
        {
            
        }
    }
}
