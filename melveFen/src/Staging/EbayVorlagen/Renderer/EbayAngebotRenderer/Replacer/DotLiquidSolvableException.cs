/*
 * Gives DotLiquid rendering failures their own SolvableException type and forwards the title and
 * description, plus an optional help link and inner exception, unchanged to the base.
 */
using CYLATRO.Shared.Exceptions;

namespace melveFen.Staging.EbayVorlagen.Renderer.EbayAngebotRenderer.Replacer;

public class DotLiquidSolvableException : SolvableException
{
    /// <summary>
    /// None of the four constructors adds logic; they differ only in whether a help link or an
    /// inner exception is forwarded.
    /// </summary>
    public DotLiquidSolvableException(string cTitle, string cDescription) : base(cTitle, cDescription)
    {
    }

    public DotLiquidSolvableException(string cTitle, string cDescription, Exception innerException) : base(cTitle,
        cDescription, innerException)
    {
    }

    public DotLiquidSolvableException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription,
        cHelpLink)
    {
    }

    public DotLiquidSolvableException(string cTitle, string cDescription, string cHelpLink, Exception innerException) :
        base(cTitle, cDescription, cHelpLink, innerException)
    {
    }
}
