/*
 * Finds and rewrites image references in the src attributes of HTML mail text. Three regexes cover
 * single-quoted, double-quoted and unquoted src values. FindReferencedImages only collects the
 * values that name existing files. ReplaceReferencedImages runs each regex in turn and lets a
 * callback decide each value's new text. The two helpers build on it: one resolves names against a
 * base directory, the other against a list of files. PlainToHtml turns plain text into HTML that
 * is safe to display.
 */
namespace melveFen.Classes.Mail.Messages.Attachments
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security;
    using System.Text.RegularExpressions;

    class HtmlTools
    {
        /// <summary>
        /// Group 1 holds the value without quotes, while the whole match still includes the quotes,
        /// so a replacement swaps the quotes too. For src='a.png', the match is 'a.png' and group 1
        /// is a.png.
        /// </summary>
        private static Regex[] oSrcMatcher = new[] { 
                        new Regex("(?<=src *= *)'([^']*)'", RegexOptions.IgnoreCase | RegexOptions.Compiled)
                        , new Regex("(?<=src *= *)\"([^\"]*)\"", RegexOptions.IgnoreCase | RegexOptions.Compiled)
                        , new Regex("(?<=src *= *)([^'\"][^ >]*)", RegexOptions.IgnoreCase | RegexOptions.Compiled) 
                    };

        /// <summary>
        /// File.Exists resolves relative values against the process's current directory, so values
        /// that are not existing files are dropped. A value found by more than one pattern is
        /// returned once.
        /// </summary>
        internal static string[] FindReferencedImages(string cHtmlText)
        {
            List<string> lReferencedFiles = new List<string>();

            foreach (Regex oRegEx in oSrcMatcher)
            {
                lReferencedFiles.AddRange(
                    oRegEx.Matches(cHtmlText)
                        .Cast<Match>()
                        .Where(match => match.Success)
                        .Select(match => match.Groups[1].Value)
                        .Where(File.Exists)
                );
            }

            return lReferencedFiles.Distinct().ToArray();
        }

        /// <summary>
        /// The patterns run in sequence, each over the text already rewritten by the earlier ones.
        /// A null from the callback keeps the match unchanged. A non-null result replaces the whole
        /// match, quotes included, and records the original value; the distinct recorded values are
        /// returned.
        /// </summary>
        internal static string[] ReplaceReferencedImages(ref string cHtmlText, Func<string, string> fileNameReplacer)
        {
            List<string> lReferencedFiles = new List<string>();

            cHtmlText = oSrcMatcher.Aggregate(
                cHtmlText, 
                (current, oRegEx) =>
                    oRegEx.Replace(
                        current,
                        match =>
                        {
                            string fileName = match.Groups[1].Value;
                            var cReplacement = fileNameReplacer(fileName);

                            if (cReplacement != null)
                            {
                                lReferencedFiles.Add(fileName);
                                return cReplacement;
                            }

                            // Returning the full match leaves the text exactly as it was.
                            return match.Groups[0].Value;
                        }
                    )
            );

            return lReferencedFiles.Distinct().ToArray();
        }

        /// <summary>
        /// The list of replaced names is discarded here. For src='a.png' and base C:\m where
        /// C:\m\a.png exists, the attribute becomes src="C:\m\a.png".
        /// </summary>
        internal static void ReplaceReferencesImagesWithAbsolutePath(ref string cHtmlText, string cBasePath)
        {
            ReplaceReferencedImages(ref cHtmlText, (filename) =>
            {
                if (File.Exists(Path.Combine(cBasePath, filename)))
                {
                    return "\"" + Path.Combine(cBasePath, filename) + "\"";
                }
                return null;
            });
        }

        internal static string[] ReplaceReferencedImagedFromFileList(ref string cHtmlText, IEnumerable<string> files)
        {
            return ReplaceReferencedImages(
                ref cHtmlText, 
                filename =>
                {
                    foreach (string file in files)
                    {
                        // The comparison is exact and case-sensitive against the file name part,
                        // and the first match wins. The path is inserted in double quotes.
                        if (string.Equals(Path.GetFileName(file), filename))
                        {
                            return "\"" + file + "\"";
                        }
                    }
                    return null;
                }
            ).ToArray();
        }

        /// <summary>
        /// SecurityElement.Escape turns &lt;, &gt;, &amp;, " and ' into entities before \n becomes
        /// &lt;br&gt;. For example, "a&lt;b\nc" becomes "a&amp;lt;b&lt;br&gt;c". A \r before the \n
        /// stays in the output.
        /// </summary>
        internal static string PlainToHtml(string cPlainText)
        {
            return SecurityElement.Escape(cPlainText).Replace("\n", "<br>"); 
        }

    }
}
