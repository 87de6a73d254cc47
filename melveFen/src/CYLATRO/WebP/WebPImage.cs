using System;
using System.Drawing;
using System.IO;
using SixLabors.ImageSharp.Processing;

namespace CYLATRO.WebP;

/// <summary>
/// Decodes WebP pictures into bitmaps, whole or scaled, handing on to SixLabors.ImageSharp.
/// </summary>
public sealed class WebPImage : IDisposable
{
    public Bitmap Decode(byte[] imageData)
    {
        using var image = SixLabors.ImageSharp.Image.Load(imageData);
        return ToBitmap(image);
    }

    /// <summary>The picture scaled to <paramref name="width"/> × <paramref name="height"/> with a high-quality resampler.</summary>
    public Bitmap GetThumbnailQuality(byte[] imageData, int width, int height)
    {
        using var image = SixLabors.ImageSharp.Image.Load(imageData);
        image.Mutate(context => context.Resize(width, height, KnownResamplers.Lanczos3));
        return ToBitmap(image);
    }

    private static Bitmap ToBitmap(SixLabors.ImageSharp.Image image)
    {
        using var stream = new MemoryStream();
        image.Save(stream, new SixLabors.ImageSharp.Formats.Png.PngEncoder());
        stream.Position = 0;
        using var bitmap = new Bitmap(stream);
        return new Bitmap(bitmap);
    }

    public void Dispose()
    {
    }
}
