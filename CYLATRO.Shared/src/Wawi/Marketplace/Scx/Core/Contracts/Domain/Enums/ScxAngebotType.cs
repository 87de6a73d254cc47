using System.ComponentModel.DataAnnotations;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums
{
    /// <summary>
    /// The kind of offer the further channels' offer list's filter bar chooses: the program's own offers or the external
    /// offers (those with a row in SCX.tExternOffer, the list's <c>IsExtern</c>). The members and numbers are chosen, as no
    /// file gives them.
    /// </summary>
    public enum ScxAngebotType
    {
        [Display(Name = "Eigene Angebote")]
        Angebot = 0,

        [Display(Name = "Fremdangebote")]
        Fremdangebot = 1
    }
}
