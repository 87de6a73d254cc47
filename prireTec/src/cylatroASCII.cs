using System.Globalization;
using System.Text;

namespace prireTec
{
    /// <summary>
    /// Ein Buchstabe und sein ASCII-Code als Text, damit Bereiche von Buchstaben wie Bereiche von Zahlen gerechnet werden.
    /// </summary>
    public static class cylatroASCII
    {
        /// <summary>Der ASCII-Code des (ersten) Zeichens als Text: "A" gibt "65".</summary>
        public static string String2ASCII(string cText)
        {
            return Encoding.ASCII.GetBytes(cText)[0].ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Das Zeichen zum ASCII-Code im Text: "67" gibt "C".</summary>
        public static string ASCII2String(string cCode)
        {
            return Encoding.ASCII.GetString(new[] { byte.Parse(cCode, CultureInfo.InvariantCulture) });
        }
    }
}
