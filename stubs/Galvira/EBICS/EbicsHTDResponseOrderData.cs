// Stand-in for the banking SDK's answer to an EBICS HTD order (not served by NuGet).
using System.Collections.Generic;

namespace Galvira.EBICS
{
    public sealed class EbicsHTDResponseOrderData
    {
        public List<EbicsAccountInfo> AccountInfos { get; } = new List<EbicsAccountInfo>();
    }
}
