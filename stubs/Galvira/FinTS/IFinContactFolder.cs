// Stand-in for the banking SDK's FinTS contact folder (not served by NuGet): where the contacts' security data are kept.
namespace Galvira.FinTS
{
    public interface IFinContactFolder
    {
        void Add(FinContact aContact);

        void Update(FinContact aContact);

        void Remove(FinContact aContact);
    }
}
