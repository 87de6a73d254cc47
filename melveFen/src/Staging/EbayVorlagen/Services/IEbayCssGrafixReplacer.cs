/*
 * Takes an input string and returns it with Gfx subdirectories replaced.
 */
namespace melveFen.Staging.EbayVorlagen.Services;

public interface IEbayCssGrafixReplacer
{
    string ReplaceGfxSubdirectories(string input);
}
