/*
 * Maps one VCSSplitData set into a CustomerOrder through a single call.
 */
using melveFen.Classes.Auftragsimport.Models;
using prireTec.Amazon;

namespace melveFen.Classes.Amazon.VCS3
{
    public interface IVCSAuftragMapper
    {
        CustomerOrder GetAuftragFromVCSDaten(VCSSplitData vcsData);
    }
}
