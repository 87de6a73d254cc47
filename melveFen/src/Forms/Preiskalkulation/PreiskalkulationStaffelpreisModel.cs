using System.Collections.Generic;

namespace melveFen.Forms.Preiskalkulation
{
    /// <summary>
    /// Die Staffeln, deren Shop-Staffelpreise die Preiskalkulation mitberechnet (eine Spalte der Vorschau je Staffel).
    /// </summary>
    public class PreiskalkulationStaffelpreisModel
    {
        public List<PreiskalkulationStaffelpreisSelectorModel> StaffelpreisValues { get; } = new List<PreiskalkulationStaffelpreisSelectorModel>();
    }
}
