// Stand-in for the banking SDK's EBICS contact folder (not served by NuGet): where contacts are kept.
namespace Galvira.EBICS
{
    public interface IEbicsContactFolder
    {
        void Add(EbicsContact aContact);

        void Update(EbicsContact aContact);

        void Remove(EbicsContact aContact);
    }
}
