using System;
using System.IO;
using System.IO.Compression;

namespace CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.PurchaseShippingLabel
{
    /// <summary>
    /// A label as Amazon's shipping API sends it: the file's content, gzip-compressed and Base64-encoded.
    /// </summary>
    public class ShippingLabelDocument
    {
        public string Contents { get; set; }

        /// <summary>The label's file (PDF).</summary>
        public byte[] Unpack()
        {
            using (var compressed = new MemoryStream(Convert.FromBase64String(Contents)))
            using (var gzip = new GZipStream(compressed, CompressionMode.Decompress))
            using (var file = new MemoryStream())
            {
                gzip.CopyTo(file);
                return file.ToArray();
            }
        }
    }
}
