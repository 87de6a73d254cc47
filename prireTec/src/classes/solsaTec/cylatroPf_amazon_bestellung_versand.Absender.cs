/*
 * Adds to the shipment record the nine sender-address columns of the Amazon shipping confirmation,
 * each property reading and writing its column by name as a string. The feed builder in the list
 * class reads these columns by the same name strings rather than through the properties, so a
 * renamed column string here must be changed in its column list too. SetzeVersand fills none of
 * them, so they keep whatever was loaded or set.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Absenderadresse eines Versands (pf_amazon_bestellung_versand), die die Versandbestätigung an Amazon meldet: die Spalten, die ihr Feed liest.
    /// </summary>
    public partial class cylatroPf_amazon_bestellung_versand
    {
        public string cShipFromAddressName
        {
            get { return get("cShipFromAddressName", true); }
            set { set("cShipFromAddressName", value); }
        }

        public string cShipFromAddressLine1
        {
            get { return get("cShipFromAddressLine1", true); }
            set { set("cShipFromAddressLine1", value); }
        }

        public string cShipFromAddressLine2
        {
            get { return get("cShipFromAddressLine2", true); }
            set { set("cShipFromAddressLine2", value); }
        }

        public string cShipFromAddressLine3
        {
            get { return get("cShipFromAddressLine3", true); }
            set { set("cShipFromAddressLine3", value); }
        }

        public string cShipFromAddressCity
        {
            get { return get("cShipFromAddressCity", true); }
            set { set("cShipFromAddressCity", value); }
        }

        public string cShipFromAddressCounty
        {
            get { return get("cShipFromAddressCounty", true); }
            set { set("cShipFromAddressCounty", value); }
        }

        public string cShipFromAddressStateOrRegion
        {
            get { return get("cShipFromAddressStateOrRegion", true); }
            set { set("cShipFromAddressStateOrRegion", value); }
        }

        public string cShipFromPostalcode
        {
            get { return get("cShipFromPostalcode", true); }
            set { set("cShipFromPostalcode", value); }
        }

        /// <summary>
        /// Written into the last field of each feed line, after the postal code.
        /// </summary>
        public string cShipFromCountrycode
        {
            get { return get("cShipFromCountrycode", true); }
            set { set("cShipFromCountrycode", value); }
        }
    }
}
