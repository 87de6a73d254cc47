using System.Collections.Generic;
using System.Linq;
using prireTec.classes.Models.Shipping.ShippingServiceProvider;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Shipping;

namespace prireTec.classes.Models.Shipping.Account
{
    /// <summary>
    /// Die Versanddienstleister-Konten (Zugänge bei den Versanddienstleistern), wie die Verwaltung der Versanddienstleister-Konten sie liest.
    /// </summary>
    public class ShipperAccountRepository
    {
        /// <summary>Alle Konten (tShipperAccount).</summary>
        public List<cylatroShipperaccount> LoadAll()
        {
            return cylatroShipperaccountList.FindAll().ToList();
        }

        /// <summary>Die Versanddienstleister, für die ein Konto angelegt werden kann.</summary>
        public List<IShippingServiceProviderModel> LoadShippingServiceProviders()
        {
            return cylatroShippingserviceproviderList.FindAll().Cast<IShippingServiceProviderModel>().ToList();
        }

        /// <summary>Die Länder (tLand), in denen die Absenderadresse eines Kontos liegen kann, nach Namen.</summary>
        public List<cylatroLand> LoadCountries()
        {
            var lLaender = new cylatroLandList();
            lLaender.fillListFromDB("SELECT * FROM tLand ORDER BY cName", true);
            return lLaender.lObject.ToList();
        }

        /// <summary>Schreibt ein neues oder geändertes Konto.</summary>
        public void Save(cylatroShipperaccount oKonto)
        {
            oKonto.saveInDB();
        }

        /// <summary>Löscht ein gespeichertes Konto; ein noch nicht gespeichertes gibt es in der Datenbank nicht.</summary>
        public void Delete(cylatroShipperaccount oKonto)
        {
            if (oKonto.kShipperAccount > 0)
            {
                oKonto.deleteInDB();
            }
        }
    }
}
