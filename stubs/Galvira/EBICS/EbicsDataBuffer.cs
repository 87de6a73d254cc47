// Stand-in for the banking SDK's data of an EBICS order (not served by NuGet): the bytes uploaded or downloaded, in
// one or more segments.
using System.IO;
using System.Linq;
using System.Text;

namespace Galvira.EBICS
{
    public sealed class EbicsDataBuffer
    {
        private readonly byte[][] _segments;

        public EbicsDataBuffer(byte[] data)
            : this(new[] { data ?? new byte[0] })
        {
        }

        public EbicsDataBuffer(byte[][] segments)
        {
            _segments = segments;
        }

        public int Length => _segments.Sum(segment => segment.Length);

        public int SegmentCount => _segments.Length;

        /// <summary>The segment of that number, counted from 1.</summary>
        public EbicsDataBuffer GetSegment(int number) => new EbicsDataBuffer(_segments[number - 1]);

        public byte[] ToArray() => _segments.SelectMany(segment => segment).ToArray();

        public Stream OpenRead() => new MemoryStream(ToArray(), false);

        /// <summary>The data as text (UTF-8).</summary>
        public override string ToString() => Encoding.UTF8.GetString(ToArray());
    }
}
