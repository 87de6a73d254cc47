using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;

namespace melveFen.Classes.Mail.Messages
{
    static class MailAddressCollectionExtensions
    {
        /// <summary>
        ///     Split the mailaddresses in the collection, for use within MailMessages.
        ///     But you can use it also yourself.
        /// </summary>
        internal static IEnumerable<MailAddress> SplitMailAddresses(string cMailAddresses)
        {
            if (!string.IsNullOrEmpty(cMailAddresses))
            {
                return SplitOutsideQuotes(cMailAddresses).Select(value => value.Trim()).Where(cAddress => !string.IsNullOrEmpty(cAddress)).Select(cAddress => new MailAddress(cAddress));
            }

            // empty list
            return new MailAddress[] { };
        }

        /// <summary>
        ///     Split on ';' or ',' that are not inside a quoted display name.
        /// </summary>
        private static IEnumerable<string> SplitOutsideQuotes(string value)
        {
            var parts = new List<string>();
            bool inQuotes = false;
            int start = 0;
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                if (c == '"' && (i == 0 || value[i - 1] != '\\'))
                {
                    inQuotes = !inQuotes;
                }
                else if (!inQuotes && (c == ';' || c == ','))
                {
                    parts.Add(value.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(value.Substring(start));
            return parts;
        }

        /// <summary>
        ///     Add a MailAddress list to a MailAddressCollection
        /// </summary>
        /// <param name="collection">the collection where int value must be add</param>
        /// <param name="mailAddresses">a list of MailAddress</param>
        public static void AddRange(this MailAddressCollection collection, IEnumerable<MailAddress> mailAddresses)
        {
            // Adds in order with no duplicate check; a failure partway leaves the earlier
            // addresses in the collection.
            foreach (MailAddress mailAddress in mailAddresses)
            {
                collection.Add(mailAddress);
            }
        }

        /// <summary>
        ///     Add mail addresses to a MailAddressCollection,
        ///     parses the string and add the addresses if there are more than one, speerated by ; or ,
        /// </summary>
        /// <param name="collection">the collection in what the address must be added</param>
        /// <param name="cMailAddresses">the mail addressed ';' speerated</param>
        public static void AddRange(this MailAddressCollection collection, string cMailAddresses)
        {
            // Null or empty input adds nothing.
            AddRange(collection, SplitMailAddresses(cMailAddresses));
        }
    }
}
