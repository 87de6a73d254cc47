/*
 * Wraps a storage box record and exposes its values as typed properties for display, reading the
 * record again on every access. Most values are fetched by field name as strings and then parsed,
 * so a missing or unparsable field yields 0 for numbers. The key, the place key and the box id
 * come from typed members of the record instead.
 */
using System;
using drariLin.Core.Other;
using prireTec;
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    public class mdeBox
    {
        private cylatroLhm oLhm;

        public mdeBox(cylatroLhm oLhm)
        {
            this.oLhm = oLhm;
        }

        public float fInBoxGesAnz
        {
            get
            {
                // float.TryParse uses the current culture, so a decimal separator that does not
                // match it fails and gives 0.
                float fAnz = 0;
                float.TryParse(oLhm.GetStringOrDefault("fInBoxGesAnz"), out fAnz);
                return fAnz;
            }
        }

        public float fAndereAnz
        {
            get
            {
                float fAnz = 0;
                float.TryParse(oLhm.GetStringOrDefault("fAndereAnz"), out fAnz);
                return fAnz;
            }
        }

        public float fBestellInBoxAnz
        {
            get
            {
                float fAnz = 0;
                float.TryParse(oLhm.GetStringOrDefault("fBestellInBoxAnz"), out fAnz);
                return fAnz;
            }
        }

        public float fPickPosAnz
        {
            get
            {
                float fAnz = 0;
                float.TryParse(oLhm.GetStringOrDefault("fPickPosAnz"), out fAnz);
                return fAnz;
            }
        }

        public int nSperre
        {
            get
            {
                // Text that is not a whole number, such as "1.0", fails int.TryParse and gives 0.
                int nValue = 0;
                int.TryParse(oLhm.GetStringOrDefault("nSperre"), out nValue);
                return nValue;
            }
        }

        public int nStatus
        {
            get
            {
                int nValue = 0;
                int.TryParse(oLhm.GetStringOrDefault("nStatus"), out nValue);
                return nValue;
            }
        }

        public int nLhmStatus
        {
            get
            {
                int nValue = 0;
                int.TryParse(oLhm.GetStringOrDefault("nLhmStatus"), out nValue);
                return nValue;
            }
        }

        public int kWarenLagerPlatz
        {
            get
            {
                return this.oLhm.kWarenLagerPlatz;
            }
        }
        public int kLHM
        {
            get
            {
                return this.oLhm.kLHM;
            }
        }

        public string cLHMId
        {
            get
            {
                return this.oLhm.cLHMId;
            }
        }

        public string cBestellung
        {
            get
            {
                // Text fields are passed through as GetStringOrDefault returns them, without a
                // fallback argument.
                return this.oLhm.GetStringOrDefault("cBestellung");
            }
        }

        public string cZeitstempel
        {
            get
            {
                DateTime dBearbeitet;
                // If dZeitstempel is missing or can't be parsed, dBearbeitet is DateTime.MinValue.
                // The result then shows that date and time rather than an empty text.
                DateTime.TryParse(this.oLhm.GetStringOrDefault("dZeitstempel"), out dBearbeitet);

                return dBearbeitet.ToShortDateString() + " " + dBearbeitet.ToShortTimeString();
            }
        }

        public string cWarenlagerPlatz
        {
            get
            {
                return this.oLhm.GetStringOrDefault("cWarenlagerPlatz");
            }
        }

        public string cInfo
        {
            get
            {
                return this.oLhm.GetStringOrDefault("cInfo");
            }
        }

        public string ItemState
        {
            get
            {
                return this.oLhm.GetStringOrDefault("ItemState");
            }
        }
    }
}
