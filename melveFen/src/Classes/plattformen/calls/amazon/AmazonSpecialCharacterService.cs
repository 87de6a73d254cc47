/*
 * Repairs marketplace SKU text by HTML-decoding it and then replacing character sequences that
 * UTF-8 letters turn into when read as single-byte text. RepairCharacters is the interface entry
 * and passes null or empty input through unchanged. RepairSku is the static path that does the
 * work and has no guard of its own.
 */
using CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Services;

namespace melveFen.Classes.plattformen.calls.amazon
{
    public class AmazonSpecialCharacterService : IMarktplatzCharacterRepairService
    {
        /// <summary>
        /// <see cref="RepairSku"/> for the calls that resolve the repair from the container; an empty value is
        /// handed back as it is (a settlement's fee rows carry no SKU).
        /// </summary>
        public string RepairCharacters(string value)
        {
            return string.IsNullOrEmpty(value) ? value : RepairSku(value);
        }

        public static string RepairSku(string sku)
        {
            // Decoding runs first, so an entity-encoded sequence is also turned into characters
            // before the pair replacements see it.
            return RepairInvalidCharacter(System.Web.HttpUtility.HtmlDecode(sku));
        }

        private static string RepairInvalidCharacter(string value)
        {
            // Each Replace swaps one garbled sequence for its letter, for example "MÃ¼ller-01"
            // becomes "Müller-01"; text with no match is returned unchanged.
            value = value.Replace("Ã¤", "ä");
            value = value.Replace("Ã¶", "ö");
            value = value.Replace("Ã¼", "ü");
            value = value.Replace("ÃŸ", "ß");
            value = value.Replace("Ã„", "Ä");
            value = value.Replace("Ã–", "Ö");
            value = value.Replace("Ãœ", "Ü");
            // The capital sharp s takes three UTF-8 bytes, so its pattern is three characters
            // long.
            value = value.Replace("áºž", "ẞ");
            value = value.Replace("Ã©", "é");
            value = value.Replace("Ã¡", "á");
            value = value.Replace("Ã¢", "â");
            value = value.Replace("Ã¨", "è");
            value = value.Replace("Ãª", "ê");
            value = value.Replace("Ã¬", "ì");
            value = value.Replace("Ã®", "î");
            value = value.Replace("Ã³", "ó");
            value = value.Replace("Ã²", "ò");
            value = value.Replace("Ã´", "ô");
            value = value.Replace("Ã¹", "ù");
            value = value.Replace("Ãº", "ú");
            value = value.Replace("Ã»", "û");
            value = value.Replace("Ã±", "ñ");
            value = value.Replace("Ã‘", "Ñ");
            value = value.Replace("Ã§", "ç");
            value = value.Replace("Ã‡", "Ç");
            return value;
        }
    }
}
