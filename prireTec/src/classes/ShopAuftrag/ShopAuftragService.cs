using System;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using prireTec.classes.solsaTec;

namespace prireTec.classes.ShopAuftrag
{
    /// <summary>
    /// Takes a shop's new customer (tInetKunde) over into the Wawi, as the first commit's sync creates a customer of a
    /// shop's order: a Wawi customer found by the mail (with e-mail matching), else a new one with the shop customer's
    /// address, group and the next customer number; the shop's customer is linked to it (tInetKundeShop).
    /// </summary>
    public class ShopAuftragService : IShopAuftragService
    {
        public void InetKundeUebernehmen(INetKundeKey inetKundeKey, ShopKey shopKey, IShopAuftragOperationen operationen, bool sofortUebernehmen, bool eMailMatching)
        {
            var inetKunde = new cylatroInetkunde();
            if (!inetKunde.fillFromDB(inetKundeKey.kInetKunde, shopKey.kShop))
            {
                throw new InvalidOperationException("Der Neukunde " + inetKundeKey.kInetKunde + " des Shops " + shopKey.kShop + " ist nicht vorhanden.");
            }

            cylatroKunde kunde = null;
            if (eMailMatching && !string.IsNullOrWhiteSpace(inetKunde.cMail))
            {
                kunde = cylatroLvkundendatenList.FindByMail(inetKunde.cMail).Select(item => new cylatroKunde(item.kKunde)).FirstOrDefault();
            }

            if (kunde == null)
            {
                kunde = new cylatroKunde
                {
                    cAnrede = inetKunde.cAnrede,
                    cTitel = inetKunde.cTitel,
                    cVorname = inetKunde.cVorname,
                    cName = inetKunde.cNachname,
                    cFirma = inetKunde.cFirma,
                    cStrasse = inetKunde.cStrasse,
                    cAdressZusatz = inetKunde.cAdressZusatz,
                    cPLZ = inetKunde.cPLZ,
                    cOrt = inetKunde.cStadt,
                    cBundesland = inetKunde.cBundesland,
                    cLand = inetKunde.cLand,
                    cTel = inetKunde.cTel,
                    cFax = inetKunde.cFax,
                    cMobil = inetKunde.cMobil,
                    cMail = inetKunde.cMail,
                    cWWW = inetKunde.cWWW,
                    cUSTID = inetKunde.cUSTID,
                    cZusatz = inetKunde.cZusatz,
                    cGeburtstag = inetKunde.cGeburtstag,
                    fRabatt = inetKunde.fRabatt,
                    kSprache = inetKunde.kSprache,
                    kKundenGruppe = inetKunde.kKundenGruppe,
                    cHerkunft = inetKunde.cHerkunft,
                    dErstellt = DateTime.Now
                };
                kunde.cKundenNr = DB.getScalar("EXEC [spGetNextNummer] @cName = 'Kunde', @kFirma = 0, @nNoUpdate = 0");
                kunde.Save();
            }

            var shopKunde = new cylatroInetkundeshop();
            shopKunde.fillFromDB(inetKundeKey.kInetKunde, shopKey.kShop);
            shopKunde.kInetKunde = inetKundeKey.kInetKunde;
            shopKunde.kShop = shopKey.kShop;
            shopKunde.kKunde = kunde.kKunde;
            shopKunde.cShopKundenNr = inetKunde.cKundenNr;
            shopKunde.kKundenGruppe = inetKunde.kKundenGruppe;
            shopKunde.IstRegistriert = inetKunde.IstRegistriert;
            shopKunde.Save();
        }
    }
}
