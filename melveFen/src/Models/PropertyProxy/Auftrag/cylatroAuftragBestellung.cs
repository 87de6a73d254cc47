/*
 * Order type with no members of its own, built entirely on DispatchableAuftrag.
 */
using prireTec.classes.virtualDBClasses;

namespace melveFen.Models.PropertyProxy.Auftrag
{
    public class cylatroAuftragBestellung : DispatchableAuftrag
    {
        public cylatroAuftragBestellung()
        {
        }

        public cylatroAuftragBestellung(int kBestellung) : base(kBestellung)
        {
        }
    }
}
