using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;

namespace drariLin.Core.Helper
{
    /// <summary>
    /// Reads one request or session value as the type the caller needs. A value that does not
    /// convert gives the type's default.
    /// </summary>
    public class TypeConvert
    {
        private readonly string cValue;

        public TypeConvert(string cValue)
        {
            this.cValue = cValue ?? "";
        }

        public string asString()
        {
            return cValue;
        }

        public int asInt()
        {
            int nValue;
            return int.TryParse(cValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue) ? nValue : 0;
        }

        /// <summary>
        /// The web client sends a point; a comma from a German keyboard is read the same way.
        /// </summary>
        public decimal asDecimal()
        {
            decimal fValue;
            return decimal.TryParse(cValue.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out fValue) ? fValue : 0m;
        }

        public bool asBool()
        {
            return cValue == "1" || cValue.ToLower() == "true";
        }

        /// <summary>
        /// The web client sends lists as JSON arrays.
        /// </summary>
        public List<T> asList<T>()
        {
            return string.IsNullOrEmpty(cValue) ? new List<T>() : JsonConvert.DeserializeObject<List<T>>(cValue);
        }

        public override string ToString()
        {
            return cValue;
        }
    }
}
