using System;
using System.Collections.Generic;
using System.Linq;
using prireTec;
using talteNor.cylatroListViewEx;

namespace melveFen.Classes
{
    public partial class EbayHelper
    {
        public partial class ListViewHelperMassenUpdate
        {
            private Func<int> getEbayUser;
            private Action afterFilterRegelnRefresh;

            /// <summary>
            /// The criteria list of the bulk update window (MassenUpdate) and its apply dialog (MassenUpdateDialog), as both
            /// call it: the account is read when its shipping rules are needed (0: every account's rules), and
            /// <paramref name="afterFilterRegelnRefresh"/> runs each time the rules were shown anew. The site and listing
            /// type are not read: no field of this list depends on them.
            /// </summary>
            public ListViewHelperMassenUpdate(cylatroListViewEx lv, Mode oMode, Func<int> getSiteId, Func<int> getEbayUser, Func<string> getListingType,
                bool bOfferAngebotspreisMenge, List<int> lPksEbayItem, List<string> lFilterFelder, Action afterFilterRegelnRefresh)
                : this(lv, oMode, KontoOderAlle(getEbayUser()), bOfferAngebotspreisMenge, lPksEbayItem, lFilterFelder)
            {
                this.getEbayUser = getEbayUser;
                this.afterFilterRegelnRefresh = afterFilterRegelnRefresh;
                lv.cylatroDataRefreshed += e => this.afterFilterRegelnRefresh?.Invoke();
            }

            /// <summary>
            /// The site changed: no field of this list depends on it, so no rule is removed.
            /// </summary>
            public void deleteRowsDependendOnSiteId()
            {
            }

            /// <summary>
            /// The account changed: the rules on its shipping rules are removed, and the shipping rules offered are the new
            /// account's.
            /// </summary>
            public void deleteRowsDependendOnEbayUser()
            {
                nPkSelectedEbayUserIn = KontoOderAlle(getEbayUser());
                oEncapsulator = new Encapsulator(nPkSelectedEbayUserIn, lPksEbayItem);
                getDatenbankFeldInfo(DatenbankFeld.VersandregelInland).dctEnumerableDisplayToDbValues = oEncapsulator.dctVersandregeln;
                getDatenbankFeldInfo(DatenbankFeld.VersandregelInternational).dctEnumerableDisplayToDbValues = oEncapsulator.dctVersandregeln;

                cylatroObjectList<cylatroObject> oCylatroObjectList = lv.DataObjectList;
                oCylatroObjectList.lObject.RemoveAll(oCylatroObject =>
                    getDatenbankFeldInfo(oCylatroObject).eDatenbankFeld is DatenbankFeld.VersandregelInland or DatenbankFeld.VersandregelInternational);
                lv.setDataObjectList(oCylatroObjectList, false);
            }

            /// <summary>
            /// Whether a row of the list gives an update: a field is chosen, and for the shipping data and payment methods
            /// the dialog has been filled (as <see cref="tryExecuteUpdateSql"/> counts them).
            /// </summary>
            public bool existUpdateSqls()
            {
                return lv.DataObjectList.Any(oCylatroObject =>
                {
                    DatenbankFeld eFeld = getDatenbankFeldInfo(oCylatroObject).eDatenbankFeld;
                    return eFeld != DatenbankFeld.NichtZugeordnet
                        && (eFeld != DatenbankFeld.VersanddatenZahlungsmethoden || oCylatroObject.get(cWert, true) != cVersanddatenZahlungsmethodenNochKeineEingabeErfolgt);
                });
            }

            /// <summary>
            /// Runs the list's updates on the chosen listings (<see cref="tryExecuteUpdateSql"/>).
            /// </summary>
            public void executeUpdateSql(bool bVariationen = false)
            {
                // Stand-in: bVariationen (change the variations' quantities too): this copy's update holds no variation step.
                tryExecuteUpdateSql();
            }

            private static int? KontoOderAlle(int kEbayUser)
            {
                return kEbayUser == 0 ? null : kEbayUser;
            }
        }
    }
}
