/*
 * Makes a thumbnail Image from raw image bytes. The thumbnail fits in a square whose edge is the
 * larger side of the target size, and it keeps the aspect ratio. GetThumbnailImage checks the
 * first four bytes for the RIFF tag. RIFF data goes through the WebP decoder; other data goes
 * through GDI+ GetThumbnailImage. Both paths share CalculateThumbnailSize and re-encode the
 * resized picture to PNG in memory.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using CYLATRO.WebP;

namespace melveFen.Forms.KonfigurationsGruppen.Services;

internal class UIHelperService : IUIHelperService
{
    private Image GetWebPThumbnail(byte[] imageData, int maxEdgesize)
    {
        using var webpDecoder = new WebPImage();

        int newWidth;
        int newHeight;

        // The full image is decoded only to read its size and is disposed before the resized
        // bitmap is made.
        using (var image = webpDecoder.Decode(imageData))
        {
            var originalWidth = image.Width;
            var originalHeight = image.Height;

            (newWidth, newHeight) = CalculateThumbnailSize(originalWidth, originalHeight, maxEdgesize);
        }

        using var resizedBmp = webpDecoder.GetThumbnailQuality(imageData, newWidth, newHeight);
        using var resizedStream   = new MemoryStream();
        resizedBmp.Save(resizedStream, ImageFormat.Png);
        return Image.FromStream(resizedStream);
    }

    private Image GetStandardThumbnail(MemoryStream stream, int maxEdgesize)
    {
        // Embedded color management and image data validation are both turned off while loading.
        using var originalImage = Image.FromStream(stream, false, false);

        var originalWidth = originalImage.Width;
        var originalHeight = originalImage.Height;

        var (newWidth, newHeight) = CalculateThumbnailSize(originalWidth, originalHeight, maxEdgesize);

        using var resizedImg = originalImage.GetThumbnailImage(newWidth, newHeight, () => true, IntPtr.Zero);
        using var resizedStream = new MemoryStream();
        resizedImg.Save(resizedStream, ImageFormat.Png);
        return Image.FromStream(resizedStream);
    }

    /// <summary>
    /// Scales by the smaller of the two ratios so both sides fit maxEdgesize, e.g. 800x400 with
    /// edge 100 gives scales 0.125 and 0.25, so 0.125 and a 100x50 result.
    /// </summary>
    private (int, int) CalculateThumbnailSize(int originalWidth, int originalHeight, int maxEdgesize)
    {
        var widthScale = (double)maxEdgesize / originalWidth;
        var heightScale = (double)maxEdgesize / originalHeight;
        var scale = Math.Min(widthScale, heightScale);
        var newWidth = (int)(originalWidth * scale);
        var newHeight = (int)(originalHeight * scale);
        // Truncation can give 0 for very thin images, e.g. 1000x2 at edge 100 gives 100x0, so each
        // side is held at 1 or more.
        newWidth = newWidth == 0 ? 1 : newWidth;
        newHeight = newHeight == 0 ? 1 : newHeight;
        return (newWidth, newHeight);
    }

    public Image GetThumbnailImage(byte[] imageData, Size targetSize)
    {
        // Null or empty data returns null instead of an image.
        if (imageData == null || imageData.Length == 0)
        {
            return null;
        }

        using var stream = new MemoryStream(imageData, false);

        // The first four bytes are peeked, then the stream is rewound so the GDI+ path reads from
        // the start.
        var buffer = new byte[4];
        stream.Read(buffer, 0, 4);
        stream.Position = 0;
        // Only the four-byte RIFF tag is compared, so any RIFF-framed data goes to the WebP
        // decoder.
        var isWebP = Encoding.ASCII.GetBytes("RIFF").SequenceEqual(buffer);

        // The larger target side becomes the bounding edge, e.g. 120x80 gives 120.
        var maxEdgesize = targetSize.Width > targetSize.Height ? targetSize.Width : targetSize.Height;

        if (isWebP)
        {
            return GetWebPThumbnail(imageData, maxEdgesize);
        }
        return GetStandardThumbnail(stream, maxEdgesize);
    }
}
