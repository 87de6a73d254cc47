using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Versand;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Versand
{
    /// <summary>
    /// The ship-from addresses of the positions of one delivery note (see <see cref="IAmazonVersandadresseService" />).
    /// </summary>
    public interface IAmazonLieferscheinposVersandadresseService
    {
        /// <summary>The address of the warehouse the position was shipped from, else that of the company.</summary>
        IAmazonLieferscheinposVersandadresse GetAdresse(LieferscheinPosKey lieferscheinPos);
    }
}
