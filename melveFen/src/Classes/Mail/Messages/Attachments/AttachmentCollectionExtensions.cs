/*
 * Extension methods that fill a System.Net.Mail AttachmentCollection from ready attachments, from
 * FileInfo objects, or from a semicolon-separated string of file names, wrapping each file in a
 * FileAttachment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;

namespace melveFen.Classes.Mail.Messages.Attachments
{
    public static class AttachmentCollectionExtensions
    {
        public static void AddRange(this AttachmentCollection collection, IEnumerable<Attachment> attachments)
        {
            foreach (Attachment attachment in attachments)
            {
                collection.Add(attachment);
            }
        }

        public static void Add(this AttachmentCollection collection, FileInfo file)
        {
            collection.Add(new FileAttachment(file));
        }

        public static void AddRange(this AttachmentCollection collection, IEnumerable<FileInfo> files)
        {
            foreach (FileInfo file in files)
            {
                collection.Add(file);
            }
        }

        public static void AddFiles(this AttachmentCollection collection, string fileNames)
        {
            // A null or empty string adds nothing and throws nothing.
            if (string.IsNullOrEmpty(fileNames))
            {
                return;
            }

            // For "a.pdf;;b.txt;" this adds "a.pdf" and "b.txt": empty segments are dropped, but
            // spaces are not trimmed, so " b.txt" would keep its leading space.
            collection.AddRange(fileNames.Split(new[] { ';' }).Where(filename => !string.IsNullOrEmpty(filename)).Select(filename => new FileAttachment(filename)));
        }
    }
}
