/*
 * Builds an HTML AlternateView in which referenced image files are embedded.
 * HtmlTools.ReplaceReferencedImages is given GetFileCid as a callback, rewrites cHtmlContent in
 * place and returns the referenced file names. Each name then becomes a LinkedResource whose
 * ContentId comes from the same GetFileId hash, so the cid written into the HTML matches its
 * resource.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Net.Mime;
using System.Security.Cryptography;
using System.Text;

namespace melveFen.Classes.Mail.Messages.Attachments
{
    static class HtmlAlternateViewFactory
    {
        public static AlternateView CreateHtmlAlternateView(string cHtmlContent)
        {
            string[] referencedfiles = HtmlTools.ReplaceReferencedImages(ref cHtmlContent, GetFileCid);

            var alternateView = AlternateView.CreateAlternateViewFromString(cHtmlContent, new ContentType("text/html; charset=utf-8"));
            // Base64 keeps the UTF-8 HTML intact in transit.
            alternateView.TransferEncoding = TransferEncoding.Base64;
            foreach (var referencedFile in referencedfiles)
            {
                alternateView.LinkedResources.Add(new LinkedResource(referencedFile)
                {
                    ContentId = GetFileId(referencedFile),
                    ContentType = MimeTools.DetectContentType(referencedFile)
                });
            }

            return alternateView;
        }

        private static string GetFileId(string filename)
        {
            using (var sha1 = new SHA1CryptoServiceProvider())
            {
                // The SHA-1 hash of the UTF-8 path is printed as hex without dashes, giving 40
                // characters, and the same path always yields the same id.
                return BitConverter.ToString(sha1.ComputeHash(Encoding.UTF8.GetBytes(filename))).Replace("-", "");
            }
        }

        private static string GetFileCid(string filename)
        {
            // A path that does not exist on disk gets null.
            if (File.Exists(filename))
            {
                // The quotes are part of the result, for example "\"cid:" followed by the
                // 40-character id and a closing quote.
                return "\"cid:" + GetFileId(filename)+ "\"";
            }

            return null;
        }
    }
}
