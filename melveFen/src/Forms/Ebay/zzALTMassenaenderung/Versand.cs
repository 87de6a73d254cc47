/*
 * Plain data holders for shipping settings. VersandInfo holds shipping type, region, payment
 * details and lists of domestic and international shipping options, each with a method id, a price
 * and a price for further items.
 */
using System.Collections.Generic;
using prireTec;

namespace melveFen.Forms.Ebay.zzALTMassenaenderung
{
    /// <summary>
    /// Container für die Versandinformationen
    /// </summary>
    public class VersandInfo
    {
        public Versandart Versandart;
        public string Versandregion;

        public List<Inlandversand> lstInlandVersand;
        public int Schnellversand;
        public List<InternationalerVersand> lstInternationalerVersand;

        public string Zahlungsmethoden;
        public string PayPalEmail;
        
        /// <summary>
        /// Both lists are created here so callers can add entries without null checks; the other
        /// fields keep their default values.
        /// </summary>
        public VersandInfo()
        {
            lstInlandVersand = new List<Inlandversand>();
            lstInternationalerVersand = new List<InternationalerVersand>();
        }
    }

    public class Inlandversand
    {
        public int Versandmethode;
        public double Euro;
        public double WeitereArtikel;

        public Inlandversand()
        {
        }
    }

    public class InternationalerVersand
    {
        public int Versandmethode;
        public double Euro;
        public double WeitereArtikel;
        public string Versandregion;
        
        public InternationalerVersand()
        {
        }
    }
}
