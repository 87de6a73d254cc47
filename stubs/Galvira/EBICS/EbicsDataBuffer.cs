// Stand-in for the banking SDK's data of an EBICS order (not served by NuGet): the bytes uploaded or downloaded.
using System.IO;

namespace Galvira.EBICS
{
    public sealed class EbicsDataBuffer
    {
        private readonly byte[] _data;

        public EbicsDataBuffer(byte[] data)
        {
            _data = data ?? new byte[0];
        }

        public int Length => _data.Length;

        public Stream OpenRead() => new MemoryStream(_data, false);
    }
}
