using System.Globalization;

namespace WMS.Core.Hilfsklassen
{
    /// <summary>
    /// One filter value of a <see cref="SearchItem"/>, read as the type the query needs. A value
    /// that does not convert gives the type's default.
    /// </summary>
    public class SearchValue
    {
        private readonly string cValue;

        public SearchValue(string cValue)
        {
            this.cValue = cValue ?? "";
        }

        public string asString()
        {
            return cValue;
        }

        public double asDouble()
        {
            double fValue;
            return double.TryParse(cValue, NumberStyles.Float, CultureInfo.InvariantCulture, out fValue) ? fValue : 0;
        }

        public int asInt()
        {
            int nValue;
            return int.TryParse(cValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue) ? nValue : 0;
        }
    }
}
