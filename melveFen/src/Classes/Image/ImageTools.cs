namespace melveFen.Classes.Image
{
    using System;
    using System.IO;
    using lormeDor.Extensions;

    /// <summary>
    /// Helpers for the pictures that the dialogs show: a picture's bytes for saving it, and its first bytes for an error.
    /// </summary>
    public static class ImageTools
    {
        /// <summary>
        /// The picture's bytes in its own format (PNG where it has none, e.g. one drawn in memory), the stream at its start;
        /// null for no picture or one that cannot be written.
        /// </summary>
        public static MemoryStream getMemoryStreamSafe(System.Drawing.Image oImage)
        {
            if (oImage == null)
                return null;
            var oStream = new MemoryStream();
            try
            {
                System.Drawing.Imaging.ImageFormat oFormat = oImage.RawFormat;
                if (oFormat.Guid == System.Drawing.Imaging.ImageFormat.MemoryBmp.Guid)
                    oFormat = System.Drawing.Imaging.ImageFormat.Png;
                oImage.Save(oStream, oFormat);
                oStream.Position = 0;
                return oStream;
            }
            catch (Exception)
            {
                oStream.Dispose();
                return null;
            }
        }

        /// <summary>Attaches the first 16 bytes of the picture (hexadecimal) to the error; nothing for no stream.</summary>
        public static void addFirstBytes(Exception oException, MemoryStream oStream)
        {
            if (oStream == null)
                return;
            byte[] aBytes = oStream.ToArray();
            oException.AddDebugInformation("FirstBytes", BitConverter.ToString(aBytes, 0, Math.Min(16, aBytes.Length)));
        }
    }
}
