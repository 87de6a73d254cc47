/*
 * Data holders for price-check calls: a parse platform record, and a product identifier that
 * stores its PreischeckProductIDType as an int.
 */
using System;

namespace melveFen.Classes.plattformen.calls.preischeck
{
    public class sParsePlattform
    {
        public int kParsePlattform;
        public int nAktiv;
        public string cLandISO;
        public string cName;
        public string cURL;
        public string cParseRegEx;

        public sParsePlattform()
        {
        }
    }

    public class sProductID
    {
        public int nProductIDType;
        public string cValue;

        public sProductID(
          PreischeckProductIDType nProductIDType,
          string cValue)
        {
            this.nProductIDType = (int)nProductIDType;
            // Surrounding whitespace is stripped; a null cValue throws here.
            this.cValue = cValue.Trim();
        }
    }
}
