// Stand-in: the texts of the bulk update window that the first commit names and holds in no file (the code's own hidden texts); each is a placeholder, never text.
namespace melveFen.Forms.Ebay.Plattform.MassenAenderung
{
    /// <summary>
    /// The hidden texts <see cref="MassenUpdate"/> reads, as the build meets hidden strings (shared/DESIGN.md): <c>#</c> and
    /// the text's name. Its filter SQL is built from them, so it is placeholder SQL that fails.
    /// </summary>
    public partial class MassenUpdate
    {
        // Stand-in: hidden text.
        private const string cFiltersPropertiesAndParameters = "#cFiltersPropertiesAndParameters";
        // Stand-in: hidden text.
        private const string cAnd = "#cAnd";
        // Stand-in: hidden text.
        private const string cOr = "#cOr";
        // Stand-in: hidden text.
        private const string cAndOpeningParenthesis = "#cAndOpeningParenthesis";
        // Stand-in: hidden text.
        private const string cClosingBrac = "#cClosingBrac";
        // Stand-in: hidden text.
        private const string cKategorien = "#cKategorien";
        // Stand-in: hidden text.
        private const string cListingIDs = "#cListingIDs";
        // Stand-in: hidden text.
        private const string cWHERE = "#cWHERE";
        // Stand-in: hidden text.
        private const string cSchmelzstueckFestpreis = "#cSchmelzstueckFestpreis";
        // Stand-in: hidden text.
        private const string cSchmelzstueckAuktion = "#cSchmelzstueckAuktion";
        // Stand-in: hidden text.
        private const string cVollKorrekteVerhältnisse = "#cVollKorrekteVerhältnisse";
        // Stand-in: hidden text.
        private const string cEbayUserSelect = "#cEbayUserSelect";
        // Stand-in: hidden text.
        private const string cHeaderHelpUrl = "#cHeaderHelpUrl";
        // Stand-in: hidden text.
        private const string cName = "#cName";
    }
}
