/*
 * Base for replacers that match tokens written as $#name#$.
 */
namespace melveFen.Staging.EbayVorlagen.Renderer.EbayAngebotRenderer.Replacer;

public abstract class CylatroTokenReplacer : BaseRegexReplacer
{
    /// <summary>
    /// The lazy .*? stops at the first #$, so "$#a#$ $#b#$" yields the tokens "a" and "b" in the
    /// named group token.
    /// </summary>
    protected CylatroTokenReplacer() : base(@"\$#(?'token'.*?)#\$")
    {
    }
}
