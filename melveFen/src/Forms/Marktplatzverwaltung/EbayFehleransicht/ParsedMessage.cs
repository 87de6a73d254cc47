/*
 * Intermediate result of MessageCreator parsing, one entry per tagged message.
 */
namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht
{
    public class ParsedMessage
    {
        public Severity Severity { get; set; }

        public string Code { get; set; }

        public string Message { get; set; }
    }
}
