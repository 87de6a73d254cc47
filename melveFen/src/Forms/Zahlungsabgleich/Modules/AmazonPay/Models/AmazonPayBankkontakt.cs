/*
 * Holds the settings of one Amazon Pay account used in payment reconciliation: a display name, a
 * description, the seller and public key identifiers, the region and a sandbox flag. A new
 * instance starts with a default display name taken from the resources. UpdateFromOther copies
 * every setting from another instance into this one. No private key is kept in this class.
 */
using System;
using CYLATRO.Data.Contracts.Keys.Enum;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Models
{
    [Serializable]
    public class AmazonPayBankkontakt : IZahlungsabgleichBankkontakt
    {
        private string _bezeichnung;
        private string _beschreibung;
        private string _sellerId;
        private string _publicKeyId;
        private AmazonPayRegion _region;
        private bool   _useSandbox;

        public string Bezeichnung { get => _bezeichnung; set => _bezeichnung = value; }
        public string Beschreibung { get => _beschreibung; set => _beschreibung = value; }

        public string SellerId { get => _sellerId; set => _sellerId = value; }
        public string PublicKeyId { get => _publicKeyId; set => _publicKeyId = value; }
        public AmazonPayRegion Region { get => _region; set => _region = value; }
        public bool UseSandbox { get => _useSandbox; set => _useSandbox = value; }

        public AmazonPayBankkontakt()
        {
            // Gives a newly created account a readable default name, so it is never shown without
            // one.
            _bezeichnung = ZahlungResources.AmazonPayBankkontakt_Bezeichnung_Neues_Amazon_Pay_Konto;
        }

        /// <summary>
        /// Overwrites all six settings in place and returns this same instance so calls can be
        /// chained. A null argument throws ArgumentNullException before any field changes.
        /// </summary>
        public AmazonPayBankkontakt UpdateFromOther(AmazonPayBankkontakt other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            Bezeichnung   = other.Bezeichnung;
            Beschreibung  = other.Beschreibung;
            SellerId      = other.SellerId;
            PublicKeyId   = other.PublicKeyId;
            Region        = other.Region;
            UseSandbox    = other.UseSandbox;

            return this;
        }
    }
}
