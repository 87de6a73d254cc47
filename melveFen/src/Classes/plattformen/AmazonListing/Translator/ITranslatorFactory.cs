/*
 * Creates the ITranslator for a platform given as an int.
 */
namespace melveFen.Classes.plattformen.AmazonListing.Translator
{
    public interface ITranslatorFactory
    {
        ITranslator Create(int plattform);
    }
}
