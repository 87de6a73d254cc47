// Stand-in for O2S PDFRender4NET's PDFFile: keeps the opened PDF's bytes; printing renders nothing and sends no page.
using System;
using System.IO;
using O2S.Components.PDFRender4NET.Printing;

namespace O2S.Components.PDFRender4NET
{
    public sealed class PDFFile : IDisposable
    {
        private PDFFile(byte[] content)
        {
            Content = content;
        }

        public byte[] Content { get; }

        public static PDFFile Open(Stream stream)
        {
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return new PDFFile(copy.ToArray());
            }
        }

        public void Print(PDFPrintSettings settings)
        {
        }

        public void Dispose()
        {
        }
    }
}
