/*
 * Builds the item lists for filter and selection combo boxes. A caller passes a ComboBoxSelect
 * member to InitComboBox, which starts a new static list, runs the matching Init helper to append
 * entries, and returns that list. Most helpers load records through a cylatro list class or a SQL
 * query, and a few add fixed text and value pairs. When bAlle is set, many helpers first add an
 * entry that stands for all choices. The helpers write only into lRet, so they work only after
 * InitComboBox has replaced it with a fresh list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;
using mellaRel.Properties;

namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// Holds no instance state; the only mutable shared state is the static lRet list, which every
    /// call to InitComboBox replaces before filling it.
    /// </summary>
    public static class ComboBoxDataSet
    {
        /// <summary>
        /// The list under construction. InitComboBox assigns a new list, the Init helpers append to
        /// or insert into it, and InitComboBox returns it. Because each call makes a new list, a
        /// list returned earlier is not changed by a later call. Clear sets it to null, and it
        /// keeps that value until the next call to InitComboBox.
        /// </summary>
        static List<cylatroComboBoxFilterItem> lRet = null;
        /// <summary>
        /// Sets lRet to null. Lists already handed out by InitComboBox are separate objects and
        /// keep their entries.
        /// </summary>
        public static void Clear()
        {
            lRet = null;
        }
        /// <summary>
        /// Returns the entries for one ComboBoxSelect. bAlle asks the helper for a leading entry
        /// that means every choice; helpers without a bAlle parameter ignore it. args carries the
        /// extra keys a few selections need, and each of those casts its elements directly, so such
        /// a call needs a non-null args with boxed ints, or the objects named in the case, at the
        /// expected positions.
        /// </summary>
        public static List<cylatroComboBoxFilterItem> InitComboBox(ComboBoxSelect select, bool bAlle = false, object[] args = null)
        {
            // A fresh list for each call, so entries from an earlier selection never carry over
            // into this one.
            lRet = new List<cylatroComboBoxFilterItem>();
            switch (select)
            {
                case ComboBoxSelect.Firma:
                    InitFirma(bAlle);
                    break;
                case ComboBoxSelect.Disabled:
                    InitDisabled();
                    break;
                // Adds nothing, so the caller receives an empty list. UserSelect shares this
                // member's value and therefore lands here as well.
                case ComboBoxSelect.Empty:
                    break;
                case ComboBoxSelect.Land:
                    InitLand(bAlle);
                    break;

                case ComboBoxSelect.KundenGruppe:
                    InitKundenGruppen(bAlle);
                    break;
                case ComboBoxSelect.Lieferanten:
                    InitLieferanten(bAlle);
                    break;
                case ComboBoxSelect.WebShop:
                    InitWebShop(bAlle);
                    break;
                case ComboBoxSelect.Benutzer:
                    {
                        InitBenutzer(bAlle);
                    }
                    break;
                case ComboBoxSelect.FulfillmentAnbieter:
                    {
                        InitFulfillmentAnbieter();
                    }
                    break;
                case ComboBoxSelect.AmazonAccount:
                    {
                         InitAmazonAccount(bAlle);
                    }
                    break;
                case ComboBoxSelect.FulfillmentAuftragStatus:
                    {
                        InitFulfillmentAuftragStatus(bAlle);
                    }
                    break;
                case ComboBoxSelect.VersanddatenVorlage:
                    {
                        InitVersandVorlage(bAlle);
                    }
                    break;
                case ComboBoxSelect.EbayCurrencies:
                    {
                        InitEbayCurrencies(bAlle);
                    }
                    break;
                case ComboBoxSelect.EbayCountries:
                    {
                        InitEbayCountries(bAlle);
                    }
                    break;
                case ComboBoxSelect.TimesOfDayQuarterHourSteps:
                    {
                        InitTimesOfDayQuarterHourSteps();
                    }
                    break;
                case ComboBoxSelect.EbayShippingTypesHome:
                    {
                        InitEbayShippingTypesHome(bAlle);
                    }
                    break;
                case ComboBoxSelect.EbayShippingTypesInternational:
                    {
                        InitEbayShippingTypesInternational(bAlle);
                    }
                    break;
                case ComboBoxSelect.ArtikelEtikett:
                    {
                        InitArtikelEtikett();
                    }
                    break;
                case ComboBoxSelect.EbayShippingProfilesForEbayUser:
                    {
                        // args[0] must be a boxed int holding the eBay user key; the profiles are
                        // loaded only for that user.
                        InitEbayShippingProfilesForEbayUser(bAlle, (int)args[0]);
                    }
                    break;
                case ComboBoxSelect.Buchungsarten:
                    {
                        InitBuchungsarten(bAlle);
                    }
                    break;
                // Both cylatroLogistik and All have the same value as Logistiker, so they reach
                // this case too.
                case ComboBoxSelect.Logistiker:
                    {
                        InitLogistiker(bAlle);
                    }
                    break;
                case ComboBoxSelect.AdressExportVorlage:
                    {
                        InitAdressExportVorlage();
                    }
                    break;
                case ComboBoxSelect.WarenLager:
                    {
                        // A null args means mode 0, which lists every warehouse. Otherwise args[0]
                        // chooses the filter mode that InitWarenLager checks.
                        InitWarenLager(bAlle, args == null ? 0 : (int)args[0]);
                    }
                    break;
                case ComboBoxSelect.WarenlagerActive:
                    {
                        // Loads the same list as WarenLager and then removes the inactive
                        // warehouses, which keeps the two selections consistent for a given mode.
                        InitWarenLager(bAlle, args == null ? 0 : (int)args[0]);
                        // Removes only entries whose ValueObject is an inactive cylatroWarenlager.
                        // The all entry has a null ValueObject and therefore remains at the top.
                        lRet.RemoveAll(o => o.ValueObject is cylatroWarenlager oWarenlager && !oWarenlager.Aktiv);
                    }
                    break;
                case ComboBoxSelect.Abteilung:
                    {
                        InitAbteilung(bAlle);
                    }
                    break;
                case ComboBoxSelect.FeaturesForItem:
                    {
                        // args[0] is the item key passed to fillForEbayItemForm; the list holds
                        // the properties loaded for that item.
                        InitFeaturesForItem(bAlle, (int)args[0]);
                    }
                    break;
                case ComboBoxSelect.Versandart:
                    {
                        InitVersandart();
                    }
                    break;
                case ComboBoxSelect.Zahlungsart:
                    {
                        InitZahlungsart(bAlle);
                    }
                    break;
                case ComboBoxSelect.Sortierung:
                    {
                        InitSortierung();
                    }
                    break;
                case ComboBoxSelect.CSSDateien:
                    {
                        InitCSSDateien(bAlle);
                    }
                    break;
                case ComboBoxSelect.Sprache:
                    {
                        InitSprachen(bAlle);
                    }
                    break;
                case ComboBoxSelect.Waehrung:
                    {
                        InitWaehrung();
                    }
                    break;
                case ComboBoxSelect.LieferantenStaffelRabattArt:
                    {
                        InitLieferantenStaffelRabattArt();
                    }
                    break;
                case ComboBoxSelect.AmazonMarktplatz:
                    {
                        InitAmazonMarktplatz(bAlle);
                    }
                    break;
                case ComboBoxSelect.Aktiv_0_1:
                    {
                        InitAktiv(true, bAlle);
                    }
                    break;
                case ComboBoxSelect.Aktiv_Y_N:
                    {
                        InitAktiv(false, bAlle);
                    }
                    break;
                case ComboBoxSelect.APAPreisabstand:
                    {
                        InitAPAPreisabstand();
                    }
                    break;
                case ComboBoxSelect.APAPrüfintervall:
                    {
                        InitAPAPruefintervall();
                    }
                    break;
                case ComboBoxSelect.EbayUser:
                    {
                        InitEbayUser(bAlle);
                    }
                    break;
                case ComboBoxSelect.WMS_Lagerart:
                    {
                        InitWMSLagerArt();
                    }
                    break;
                case ComboBoxSelect.WarenLagerPlatzTyp:
                    {
                        InitWarenLagerPlatzTyp(bAlle);
                    }
                    break;
                case ComboBoxSelect.WMS_Lager_Bereich:
                    {
                        WMS_Lager_Bereich();
                    }
                    break;
                case ComboBoxSelect.WMS_BeschriftungsArt:
                    {
                        WMS_Beschriftungsart();
                    }
                    break;
                case ComboBoxSelect.WMS_LHM:
                    {
                        // args[0] is the LHM type and args[1] the warehouse key. A value of 0 or
                        // below turns off the matching filter in InitLHM.
                        InitLHM(bAlle, (int)args[0], (int)args[1]);
                    }
                    break;
                case ComboBoxSelect.WMS_WarenLagerPlatzStatus:
                    {
                        InitWarenLagerPaltzStatus(bAlle);
                    }
                    break;
                case ComboBoxSelect.WMS_LHMTyp:
                    {
                        InitLHMTyp(bAlle);
                    }
                    break;
                case ComboBoxSelect.LieferantenBestellungMailAn:
                    {
                        // Needs args[0] as a cylatroLieferant; its mail address and its contacts'
                        // addresses become the entries.
                        InitLieferantenBestellungMailAn((cylatroLieferant)args[0]);
                    }
                    break;
                case ComboBoxSelect.Steuerklasse:
                    {
                        InitSteuerklassen();
                    }
                    break;
                case ComboBoxSelect.Warengruppen:
                    {
                        InitWarengruppen(bAlle);
                    }
                    break;
                case ComboBoxSelect.AmazonLieferPrioritaet:
                    {
                        InitAmazonLieferPrioritaet();
                    }
                    break;
                case ComboBoxSelect.WarenlagerPlatz:
                    {
                        // args[0] is the place type and args[1] the warehouse key. Both must be
                        // greater than 0 for the list to be filtered; otherwise every place is
                        // loaded.
                        InitWarenlagerPlatz((int)args[0], (int)args[1]);
                    }
                    break;
                case ComboBoxSelect.AmazonZustand:
                    {
                        InitAmazonZustand(bAlle);
                    }
                    break;
                case ComboBoxSelect.Ansprechpartner:
                    {
                        // args[0] must be the supplier whose contacts are offered, and args[1] the
                        // incoming invoice whose current contact is listed first.
                        InitLieferantenAnsprechpartner((cylatroLieferant)args[0], (cylatroEingangsrechnung)args[1]);
                    }
                    break;
                case ComboBoxSelect.JaNein:
                    {
                        InitJaNein();
                    }
                    break;
                case ComboBoxSelect.Zusatzkosten:
                    {
                        InitZusatzkosten();
                    }
                    break;
                case ComboBoxSelect.TorsatornDbs:
                    {
                        InitTorsatornDbs(bAlle);
                    }
                    break;
                case ComboBoxSelect.InventurWarenLager:
                    {
                        InitInventurWarenLager(bAlle);
                    }
                    break;
                case ComboBoxSelect.WMS_Boxenplaetze:
                    {
                        // args[0] and args[2] are place types and args[1] is the warehouse. A 0 in
                        // args[2] limits the query to the single type in args[0].
                        InitBoxenplaetze(bAlle, (int)args[0], (int)args[1],(int)args[2]);
                    }
                    break;
                // Builds the same list as WMS_Boxenplaetze. The two members differ only so that
                // callers can tell the uses apart.
                case ComboBoxSelect.WMS_BoxenplaetzeListenFilter:
                    {
                        InitBoxenplaetze(bAlle, (int)args[0], (int)args[1],(int)args[2]);
                    }
                    break;
                case ComboBoxSelect.Kategorie:
                    {
                        InitKategorie();
                    }
                    break;
                case ComboBoxSelect.WMS_WarenlagerplatzBelegung:
                    {
                        InitWMS_WarenlagerplatzBelegung();
                    }
                    break;
                case ComboBoxSelect.Einheiten:
                    {
                        InitEinheiten();
                    }
                    break; 
                case ComboBoxSelect.TrueFalseDisplayID_ASC:
                case ComboBoxSelect.DisplayText_ASC:
                    // Sort orders of a column whose choices are pushed by its InitializeFilterComboBox
                    // handler; there is nothing to load here.
                    break;
                // Reached by the Default member, which has no case here, and by any integer cast
                // to ComboBoxSelect that matches no case.
                default:
                    throw new cylatroListViewExConfigurationException("Invalid ComboBoxSelect!");
            }

            // The list has already been filled by the helper, so the caller gets it with its
            // entries in the order the helper added them.
            return lRet;
        }

        /// <summary>
        /// Converts an image to PNG bytes. ConvertImageToStream writes the image into a
        /// MemoryStream, which leaves the position at the end, so the position is reset to 0 before
        /// the reader takes stream.Length bytes.
        /// </summary>
        public static byte[] ConvertImageToByte(Image oImage)
        {
            MemoryStream oStream = ConvertImageToStream(oImage);
            oStream.Position = 0;
            BinaryReader oBinaryReader = new BinaryReader(oStream);
            return oBinaryReader.ReadBytes((int)oStream.Length);
        }
        /// <summary>
        /// Customer groups from the full object list. Value is the group key as a string, and
        /// ValueObject is the group itself.
        /// </summary>
        static void InitKundenGruppen(bool Alle)
        {
            cylatroComboBoxFilterItem cbi;
            if (Alle)
            {
                // The all entry uses the value "0" and no ValueObject. Most helpers here follow
                // the same convention.
                cbi = new cylatroComboBoxFilterItem("Alle Kundengruppen", "0", null, null);
                lRet.Add(cbi);
            }

            cylatroKundengruppeList klist = new cylatroKundengruppeList();
            klist.getAllObjects();
            foreach (cylatroKundengruppe kgp in klist)
            {
                cbi = new cylatroComboBoxFilterItem(kgp.cName, kgp.kKundenGruppe.ToString(), kgp, null);
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Fixed condition codes. The display runs from new to used, and the values fall from 11 to
        /// 1, so the list order is the reverse of numeric order.
        /// </summary>
        static void InitAmazonZustand(bool bAlle)
        {
            cylatroComboBoxFilterItem cbi;
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Zustände", "0", null, null);
                lRet.Add(cbi);
            }
            cbi = new cylatroComboBoxFilterItem("Neu", "11", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("B-Ware", "10", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Nicht benutzt", "9", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Sammlerstück, annehmbar", "8", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Sammlerstück, gut", "7", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Sammlerstück, sehr gut", "6", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Sammlerstück, wie neu", "5", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Gebraucht, annehmbar", "4", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Gebraucht, gut", "3", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Gebraucht, sehr gut", "2", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Gebraucht, wie neu", "1", null, null);
            lRet.Add(cbi);
        }
        /// <summary>
        /// Three fixed delivery priorities. Each one uses the same English word as both its text
        /// and its value.
        /// </summary>
        static void InitAmazonLieferPrioritaet()
        {
            cylatroComboBoxFilterItem cbi;
            cbi = new cylatroComboBoxFilterItem("Standard", "Standard", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Expedited", "Expedited", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Priority", "Priority", null, null);
            lRet.Add(cbi);
        }
        /// <summary>
        /// Product groups with the key as value. The group is attached afterwards as ValueObject
        /// instead of through the constructor.
        /// </summary>
        static void InitWarengruppen(bool bAlle)
        {
            cylatroWarengruppeList wglist = new cylatroWarengruppeList();
            wglist.getAllObjects();

            cylatroComboBoxFilterItem cbi;
            if (bAlle)
            {
                // With bAlle the leading entry has an empty display text and the value "0", so the
                // box shows a blank choice rather than an all label.
                cbi = new cylatroComboBoxFilterItem("", "0", null, null);
                lRet.Add(cbi);
            }

            foreach (cylatroWarengruppe gw in wglist)
            {
                cbi = new cylatroComboBoxFilterItem(gw.cName, gw.kWarengruppe.ToString(), null, null);
                cbi.ValueObject = gw;
                lRet.Add(cbi);
            }
        }
        /// <summary>
        /// Tax classes. The value is the tax rate returned by gibSteuersatz for the class key, not
        /// the class key. Two classes with the same rate therefore carry the same value.
        /// </summary>
        static void InitSteuerklassen()
        {
            Steuer steuer = new Steuer();
            cylatroSteuerklasseList kllist = new cylatroSteuerklasseList();
            kllist.getAllObjects();
            foreach (cylatroSteuerklasse sk in kllist)
            {
                cylatroComboBoxFilterItem cbi = new cylatroComboBoxFilterItem(sk.cName, steuer.gibSteuersatz(sk.kSteuerklasse).ToString(), null, null);
                // Stores the same rate on the class object as a float member named fSteuersatz, so
                // code reading ValueObject can get the rate from the object. gibSteuersatz runs a
                // second time for this.
                sk.addOrSetMember("fSteuersatz", steuer.gibSteuersatz(sk.kSteuerklasse).ToString(), SqlDbType.Float);
                cbi.ValueObject = sk;
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Fixed storage-place states with the values 0 to 3.
        /// </summary>
        static void InitWarenLagerPaltzStatus(bool bAlle)
        {
            cylatroComboBoxFilterItem cbi;
            if (bAlle)
            {
                // With bAlle this entry is added ahead of the four states. It uses "0", which is
                // also the value of Aktiv below, so the two entries share a value.
                cbi = new cylatroComboBoxFilterItem("Alle Status", "0", null, null);
                lRet.Add(cbi);
            }
                cbi = new cylatroComboBoxFilterItem("Aktiv", "0", null, null);
                lRet.Add(cbi);
                cbi = new cylatroComboBoxFilterItem("Gesperrt", "1", null, null);
                lRet.Add(cbi);
                cbi = new cylatroComboBoxFilterItem("Inventur-Gesperrt", "2", null, null);
                lRet.Add(cbi);
                cbi = new cylatroComboBoxFilterItem("Inaktiv", "3", null, null);
                lRet.Add(cbi);
        }

        /// <summary>
        /// Fixed labelling kinds with the values 0, 1 and 2.
        /// </summary>
        static void WMS_Beschriftungsart() 
        {
            cylatroComboBoxFilterItem cbi;
            cbi = new cylatroComboBoxFilterItem("Zahlen / Buchstaben", "0", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Zahlen", "1", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Buchstaben", "2", null, null);
            lRet.Add(cbi);
        }

        /// <summary>
        /// Fixed area level names. Each name is its own value, so a stored value reads directly as
        /// the displayed text.
        /// </summary>
        static void WMS_Lager_Bereich()
        {
            cylatroComboBoxFilterItem cbi;
            cbi = new cylatroComboBoxFilterItem("Bereich", "Bereich", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Regal", "Regal", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Gang", "Gang", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Fach", "Fach", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Platz", "Platz", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Ebene", "Ebene", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Halle", "Halle", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Block", "Block", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Abschnitt", "Abschnitt", null, null);
            lRet.Add(cbi);
        }

        /// <summary>
        /// Fixed storage kinds with short codes as values: STD, FF and WMS.
        /// </summary>
        static void InitWMSLagerArt()
        {
            cylatroComboBoxFilterItem cbi;
            cbi = new cylatroComboBoxFilterItem("Standard", "STD", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Fulfillment", "FF", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("WMS Lager", "WMS", null, null);
            lRet.Add(cbi);
        }

        /// <summary>
        /// eBay accounts in name order, as getAllObjectsSortedByName returns them. Value is
        /// kEbayuser and ValueObject is the account.
        /// </summary>
        static void InitEbayUser(bool bAlle = false)
        {
            cylatroEbay_userList userList = new cylatroEbay_userList();
            userList.getAllObjectsSortedByName();

            cylatroComboBoxFilterItem cbi;
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle eBay-Konten", "0", null, null);
                lRet.Add(cbi);
            }

            foreach (cylatroEbay_user user in userList)
            {
                cbi = new cylatroComboBoxFilterItem(user.Name, user.kEbayuser.ToString(), null, null);
                cbi.ValueObject = user;
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Fixed check intervals. The values 10, 20 and 30 rise in the same order as the labels go
        /// from frequent to rare.
        /// </summary>
        static void InitAPAPruefintervall()
        {
            cylatroComboBoxFilterItem cbi;
            cbi = new cylatroComboBoxFilterItem("Häufig", "10", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Normal", "20", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Selten", "30", null, null);
            lRet.Add(cbi);
        }

        /// <summary>
        /// Two kinds of price gap. The percent entry comes first with the value "1", and the
        /// currency entry follows with "0".
        /// </summary>
        static void InitAPAPreisabstand()
        {
            cylatroComboBoxFilterItem cbi;
            cbi = new cylatroComboBoxFilterItem("%", "1", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("EUR", "0", null, null);
            lRet.Add(cbi);
        }

        /// <summary>
        /// Active and inactive entries, each with an icon. Zahl selects the value pair: true gives
        /// "1" and "0", false gives "Y" and "N". This lets one helper serve columns stored either
        /// way.
        /// </summary>
        static void InitAktiv(bool Zahl, bool bAlle)
        {
            cylatroComboBoxFilterItem cbi;
            if (bAlle)
            {
                // The all entry uses an empty value, unlike the "0" most helpers use, and has no
                // icon.
                cbi = new cylatroComboBoxFilterItem("Alle", "", null, null);
                lRet.Add(cbi);
            }
            if (Zahl)
            {
                cbi = new cylatroComboBoxFilterItem("Aktiv", "1", null, null);
                cbi.Bitmap = mellaRel.Properties.Resources.OK_20x20;
                lRet.Add(cbi);

                cbi = new cylatroComboBoxFilterItem("Inaktiv", "0", null, null);
                cbi.Bitmap = mellaRel.Properties.Resources.disabled;
                lRet.Add(cbi);
            }
            else
            {
                cbi = new cylatroComboBoxFilterItem("Aktiv", "Y", null, null);
                cbi.Bitmap = mellaRel.Properties.Resources.OK_20x20;
                lRet.Add(cbi);

                cbi = new cylatroComboBoxFilterItem("Inaktiv", "N", null, null);
                cbi.Bitmap = mellaRel.Properties.Resources.disabled;
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Platforms whose name contains "Amazon" as a case-sensitive substring. Value is
        /// nPlattform and ValueObject is the platform.
        /// </summary>
        static void InitAmazonMarktplatz(bool bAlle)
        {
            cylatroPlattformList pflist = new cylatroPlattformList();
            pflist.getAllObjects();

            cylatroComboBoxFilterItem cbi;
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Marktplätze", "0", null, null);
                lRet.Add(cbi);
            }
            foreach (cylatroPlattform pf in pflist)
            {
                if (pf.cName.Contains("Amazon"))
                {
                    cbi = new cylatroComboBoxFilterItem(pf.cName, pf.nPlattform.ToString(), pf, null);
                    // Matches the name exactly to choose a flag icon. A name not listed here, such
                    // as another Amazon domain, still gets an entry, only without an icon.
                    switch (pf.cName)
                    {
                        case "Amazon.de":
                            cbi.bitmap = mellaRel.Properties.Resources.de;
                            break;
                        case "Amazon.com":
                            cbi.bitmap = mellaRel.Properties.Resources.us;
                            break;
                        case "Amazon.co.uk":
                            cbi.bitmap = mellaRel.Properties.Resources.gb;
                            break;
                        case "Amazon.fr":
                            cbi.bitmap = mellaRel.Properties.Resources.fr;
                            break;
                        case "Amazon.ca":
                            cbi.bitmap = mellaRel.Properties.Resources.ca;
                            break;
                        case "Amazon.it":
                            cbi.bitmap = mellaRel.Properties.Resources.it;
                            break;
                        case "Amazon.es":
                            cbi.bitmap = mellaRel.Properties.Resources.es;
                            break;

                    }

                    lRet.Add(cbi);
                }
            }
        }

        /// <summary>
        /// The first entry carries the value "0" and the second the value "1", so a lookup by
        /// value finds each choice.
        /// </summary>
        static void InitLieferantenStaffelRabattArt()
        {
            // Two fixed kinds of discount scale. The second entry receives its value "1" only from
            // the constructor.
            cylatroComboBoxFilterItem cbi;
            cbi = new cylatroComboBoxFilterItem("gilt pro Bestellung", "0", null, null);
            cbi.Value = "0";
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("gilt für Gesamtumsatz im Jahr", "1", null, null);
            lRet.Add(cbi);
        }

        /// <summary>
        /// Currencies in the order the list fills them. The value is cEAMapping rather than a
        /// numeric key, and ValueObject is the currency.
        /// </summary>
        static void InitWaehrung()
        {
            cylatroWaehrungList wlist = new cylatroWaehrungList();
            wlist.fillAllObjectsOrderByStandard();
            cylatroComboBoxFilterItem cbi;
            foreach (cylatroWaehrung w in wlist)
            {
                cbi = new cylatroComboBoxFilterItem(w.cName, w.cEAMapping, w, null);
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Languages in use, displayed by their German name. Value is kSprache and ValueObject is
        /// the language record.
        /// </summary>
        static void InitSprachen(bool bAlle)
        {
            cylatroSpracheusedList splist = new cylatroSpracheusedList();
            splist.getAllObjects();
            cylatroComboBoxFilterItem cbi;
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Sprachen", "0", null, null);
                lRet.Add(cbi); 
            }
            foreach(cylatroSpracheused sp in splist)
            {
                cbi = new cylatroComboBoxFilterItem(sp.cNameDeu, sp.kSprache.ToString(), sp, null);
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Fixed sort options listed as none, descending and ascending, with the values 0, 2 and 1.
        /// The display order therefore does not follow the numeric order.
        /// </summary>
        static void InitSortierung()
        {
            cylatroComboBoxFilterItem cbi;
            cbi = new cylatroComboBoxFilterItem("Keine", (0).ToString(), null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Absteigend", (2).ToString(), null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Aufsteigend", (1).ToString(), null, null);
            lRet.Add(cbi);
        }

        /// <summary>
        /// Lists only non-empty CSS option values that start with cylatroOptions.BaseUrl. The
        /// display text is the part after the last "/", and the value is the full URL.
        /// </summary>
        private static void InitCSSDateien(bool bAlle)
        {
            // The option list comes from cylatroOptions.CSSFiles, and entries with an empty cValue
            // are skipped by the Where below.
            cylatroOptionsList optlist = cylatroOptions.CSSFiles;
            
            if (bAlle)
            {
                // With bAlle the none entry ("Keine", "0") is added first. A standard stylesheet
                // found later is still inserted ahead of it.
                lRet.Add( new cylatroComboBoxFilterItem("Keine", "0", null, null));
            }

            foreach (cylatroOptions opt in optlist.Where((cylatroOptions Option) => { return Option.cValue.Length > 0; }))
            {
                if (opt.cValue.StartsWith(cylatroOptions.BaseUrl))
                {
                    // An option whose cStandard is "JA" goes to index 0. If several options are
                    // marked, each insert pushes the earlier ones down, so the last marked option
                    // found ends up first.
                    if (opt.getSafe("cStandard") == "JA")
                    {
                        // The display text is everything after the last "/"; a value ending in
                        // "/theme/blue.css" displays as "blue.css". Without any "/", LastIndexOf
                        // gives -1, so Substring(0) shows the full value.
                        lRet.Insert(0, new cylatroComboBoxFilterItem(opt.cValue.Substring(opt.cValue.LastIndexOf("/") + 1), opt.cValue, null, null));
                    }
                    else
                    {
                        lRet.Add(new cylatroComboBoxFilterItem(opt.cValue.Substring(opt.cValue.LastIndexOf("/")+1), opt.cValue, null, null));
                    }
                }
            }
        }

        /// <summary>
        /// Shipping methods where nEigeneVersandart equals 1. All others are skipped, and the
        /// method has no all entry.
        /// </summary>
        static void InitVersandart()
        {
            cylatroVersandartList vmlist = new cylatroVersandartList();
            vmlist.getAllObjects();
            cylatroComboBoxFilterItem cbi;
            foreach (cylatroVersandart vm in vmlist)
            {
                if (vm.nEigeneVersandart == 1)
                {
                    cbi = new cylatroComboBoxFilterItem(vm.cName, vm.kVersandArt.ToString(), vm, null);
                    lRet.Add(cbi);
                }
            }
        }

        /// <summary>
        /// Payment methods from ixdaZaList. Value is kZahlungsart and ValueObject is the ixdaZa
        /// record.
        /// </summary>
        static void InitZahlungsart(bool bAlle)
        {
            ixdaZaList ZAList = new ixdaZaList();
            ZAList.getAllObjects();
            cylatroComboBoxFilterItem cbi;
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Zahlungsarten", "0", null, null);
                lRet.Add(cbi);
            }
            foreach (ixdaZa vm in ZAList)
            {
                cbi = new cylatroComboBoxFilterItem(vm.cName, vm.kZahlungsart.ToString(), vm, null);
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Properties for one item, loaded by fillForEbayItemForm with kItem. Value is kEigenschaft
        /// and ValueObject is the property.
        /// </summary>
        static void InitFeaturesForItem(bool bAlle, int kItem)
        {
            cylatroEigenschaftList elist = new cylatroEigenschaftList();
            elist.fillForEbayItemForm(kItem);

            cylatroComboBoxFilterItem cbi;
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Eigenschaften", "0", null, null);
                lRet.Add(cbi);
            }

            foreach (cylatroEigenschaft eigenschaft in elist)
            {
                cbi = new cylatroComboBoxFilterItem(eigenschaft.cName, eigenschaft.kEigenschaft.ToString(), null, null);
                cbi.ValueObject = eigenschaft;
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Warehouses filtered by nWMSLaeger. With -1, those whose nFulfillment is not 2 are kept.
        /// With 0, all are kept. With 1, those whose nLagerplatzVerwaltung is 1 are kept. With 2,
        /// those with both nLagerplatzVerwaltung and nPackStationAktiv equal to 1 are kept. Any
        /// other mode adds no warehouse, leaving at most the all entry.
        /// </summary>
        static void InitWarenLager(bool bAlle, int nWMSLaeger=0)
        {
            cylatroWarenlagerList WLList = new cylatroWarenlagerList();
            WLList.getAllObjects();
            cylatroComboBoxFilterItem cbi;

            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Warenläger", "0", null, null);
                lRet.Add(cbi);
            }

            foreach (cylatroWarenlager vm in WLList)
            {
                // The branches are checked in order and each warehouse is added at most once. In
                // mode 1, a warehouse with nLagerplatzVerwaltung 0 passes no test and is skipped.
                if (nWMSLaeger == -1 && vm.nFulfillment != 2)
                {
                    cbi = new cylatroComboBoxFilterItem(vm.cName, vm.kWarenLager.ToString(), vm, null);
                    lRet.Add(cbi);
                }
                else if (nWMSLaeger == 0)
                {
                    cbi = new cylatroComboBoxFilterItem(vm.cName, vm.kWarenLager.ToString(), vm, null);
                    lRet.Add(cbi);
                }
                else if (vm.nLagerplatzVerwaltung == 1 && nWMSLaeger == 1)
                {
                    cbi = new cylatroComboBoxFilterItem(vm.cName, vm.kWarenLager.ToString(), vm, null);
                    lRet.Add(cbi);
                }
                else if (nWMSLaeger == 2 && vm.nLagerplatzVerwaltung == 1 && vm.nPackStationAktiv == 1)
                {
                    cbi = new cylatroComboBoxFilterItem(vm.cName, vm.kWarenLager.ToString(), vm, null);
                    lRet.Add(cbi);
                }

            }
        }

        /// <summary>
        /// Every address export template from tAdressExportVorlage, with no all entry. Value is the
        /// template key.
        /// </summary>
        static void InitAdressExportVorlage()
        {
            cylatroComboBoxFilterItem cbi;
            cylatroAdressexportvorlageList oxList = new cylatroAdressexportvorlageList();
            oxList.fillListFromDB("SELECT * FROM tAdressExportVorlage");
            foreach (cylatroAdressexportvorlage ox in oxList)
            {
                cbi = new cylatroComboBoxFilterItem(ox.cName, ox.kAdressExportVorlage.ToString(), ox, null);
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Logistics providers from fillAlleLogistiker. Value is kLogistik and ValueObject is the
        /// provider.
        /// </summary>
        static void InitLogistiker(bool bAlle)
        {
            cylatroComboBoxFilterItem cbi;
            cylatroLogistikList oxList = new cylatroLogistikList();
            oxList.fillAlleLogistiker();
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Logistiker", "0", null, null);
                lRet.Add(cbi);
            }  
            foreach (cylatroLogistik ox in oxList)
            {
                cbi = new cylatroComboBoxFilterItem(ox.cName, ox.kLogistik.ToString(), ox, null);
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Shipping profiles of one eBay user in name order. Value is the string DiscountProfileID,
        /// not a numeric key.
        /// </summary>
        static void InitEbayShippingProfilesForEbayUser(bool bAlle, int kEbayUser)
        {
            cylatroEbay_shippingprofilesList spList = new cylatroEbay_shippingprofilesList();
            spList.getAllForEbayUserOrderByName(kEbayUser);

            cylatroComboBoxFilterItem cbi;
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Profile", "0", null, null);
                lRet.Add(cbi);
            }

            foreach (cylatroEbay_shippingprofiles sp in spList)
            {
                cbi = new cylatroComboBoxFilterItem(sp.DiscountProfileName, sp.DiscountProfileID, null, null);
                cbi.ValueObject = sp;
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Forms whose nTyp is the integer of cFormulare.cArtikelEtikett. The number is built into
        /// the SQL text from the enum value, not taken from input.
        /// </summary>
        static void InitArtikelEtikett()
        {
            cylatroComboBoxFilterItem cbi;
            cylatroFormularList liList = new cylatroFormularList();
            liList.fillListFromDB("SELECT * FROM tFormular WHERE nTyp = " + (int)cylatroFormular.cFormulare.cArtikelEtikett);
            foreach (cylatroFormular li in liList)
            {
                cbi = new cylatroComboBoxFilterItem(li.cName, li.kFormular.ToString(), null, null);
                cbi.ValueObject = li;
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// International eBay shipping services from getInternationalDescriptionId. Value is
        /// ShippingServiceID and ValueObject is the service record.
        /// </summary>
        static void InitEbayShippingTypesInternational(bool bAlle)
        {
            cylatroEbay_de_versandartenList spList = new cylatroEbay_de_versandartenList();
            spList.getInternationalDescriptionId();

            cylatroComboBoxFilterItem cbi;
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle (internat.) Versandarten", "0", null, null);
                lRet.Add(cbi);
            }
            foreach (cylatroEbay_de_versandarten sp in spList)
            {
                cbi = new cylatroComboBoxFilterItem(sp.Description, sp.ShippingServiceID.ToString(), null, null);
                cbi.ValueObject = sp;
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Domestic eBay shipping services from getHomeDescriptionId. Apart from the loading call
        /// and the all label, this works like the international list.
        /// </summary>
        static void InitEbayShippingTypesHome(bool bAlle)
        {
            cylatroEbay_de_versandartenList spList = new cylatroEbay_de_versandartenList();
            spList.getHomeDescriptionId();

            cylatroComboBoxFilterItem cbi;
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Versandarten", "0", null, null);
                lRet.Add(cbi);
            }
            foreach (cylatroEbay_de_versandarten sp in spList)
            {
                cbi = new cylatroComboBoxFilterItem(sp.Description, sp.ShippingServiceID.ToString(), null, null);
                cbi.ValueObject = sp;
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Quarter-hour times for a whole day, 24 hours times 4 steps, giving 96 entries from
        /// "0:00" to "23:45". The hour is not zero-padded, so nine fifteen reads "9:15".
        /// </summary>
        static void InitTimesOfDayQuarterHourSteps()
        {
            for (int h = 0; h <= 23; h++)
            {
                cylatroComboBoxFilterItem cbi;
                prireTec.cylatroObject obj;
                string item;
                string sFormattedHours;
                foreach (string el in new string[] { ":00", ":15", ":30", ":45" })
                {
                    item = el;

                    sFormattedHours = string.Format("{0}{1}", h, item);

                    // The constructor value "0" is replaced on the next line, so each entry's
                    // Value ends up equal to its text.
                    cbi = new cylatroComboBoxFilterItem(sFormattedHours, "0", null, null);
                    cbi.Value = sFormattedHours;

                    obj = new prireTec.cylatroObject();
                    // Sets the text under both cDisplayDummy and cDataDummy on a plain
                    // cylatroObject. Code that reads those member names from ValueObject then gets
                    // the time text for both display and data.
                    obj.addOrSetMember(cDisplayDummy, sFormattedHours, System.Data.SqlDbType.VarChar);
                    obj.addOrSetMember(cDataDummy, sFormattedHours, System.Data.SqlDbType.VarChar);
                    cbi.ValueObject = obj;

                    lRet.Add(cbi);
                }
            }
        }

        /// <summary>
        /// eBay countries sorted by description. Value is the Country code rather than a numeric
        /// key.
        /// </summary>
        static void InitEbayCountries(bool bAlle)
        {
            cylatroEbay_de_laenderList laenderList = new cylatroEbay_de_laenderList();
            laenderList.getAllObjectsSortedByDescription();

            cylatroComboBoxFilterItem cbi;
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Länder", "0", null, null);
                lRet.Add(cbi);
            }
            foreach (cylatroEbay_de_laender country in laenderList)
            {
                cbi = new cylatroComboBoxFilterItem(country.Description, country.Country, null, null);
                cbi.ValueObject = country;
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// eBay currencies sorted by description. Value is the Currency code.
        /// </summary>
        static void InitEbayCurrencies(bool bAlle)
        {
            cylatroEbay_de_waehrungList waehrungsList = new cylatroEbay_de_waehrungList();
            waehrungsList.getAllObjectsSortedByDescription();

            cylatroComboBoxFilterItem cbi;
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Währungen", "0", null, null);
                lRet.Add(cbi);
            }
            foreach (cylatroEbay_de_waehrung waehrung in waehrungsList)
            {
                cbi = new cylatroComboBoxFilterItem(waehrung.Description, waehrung.Currency, null, null);
                cbi.ValueObject = waehrung;
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Shipping data templates. Value is kVersandVorlage and ValueObject is the template.
        /// </summary>
        static void InitVersandVorlage(bool bAlle)
        {
            cylatroVersandvorlageList list = new cylatroVersandvorlageList();
            list.getAllObjects();

            cylatroComboBoxFilterItem cbi;
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Vorlagen", "0", null, null);
                lRet.Add(cbi);
            }
            foreach (cylatroVersandvorlage vv in list)
            {
                cbi = new cylatroComboBoxFilterItem(vv.cName, vv.kVersandVorlage.ToString(), null, null);
                cbi.ValueObject = vv;
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Fixed order states whose values are the integers of cAuftragStatus. Each entry is built
        /// with "0" and then gets its real value. The label "Abgeschlossen" maps to the
        /// Bereitgestellt state.
        /// </summary>
        static void InitFulfillmentAuftragStatus(bool bAlle)
        {
            cylatroComboBoxFilterItem cbi;
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Status", "0", null, null);
                cbi.Value = "0";
                lRet.Add(cbi);
            }
            cbi = new cylatroComboBoxFilterItem("Offen", "0", null, null);
            cbi.Value = ((int)cylatroFulfillmentOrderBuilder_TargetUS.cAuftragStatus.Offen).ToString();
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Fehler", "0", null, null);
            cbi.Value = ((int)cylatroFulfillmentOrderBuilder_TargetUS.cAuftragStatus.Fehler).ToString();
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("In Bearbeitung", "0", null, null);
            cbi.Value = ((int)cylatroFulfillmentOrderBuilder_TargetUS.cAuftragStatus.InBearbeitung).ToString();
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Abgeschlossen", "0", null, null);
            cbi.Value = ((int)cylatroFulfillmentOrderBuilder_TargetUS.cAuftragStatus.Bereitgestellt).ToString();
            lRet.Add(cbi);

        }

        /// <summary>
        /// Accounts from pf_user where nAktiv is 1. Value is kUser and ValueObject is the account.
        /// Each account receives a flag icon.
        /// </summary>
        static void InitAmazonAccount(bool bAlle)
        {
            cylatroComboBoxFilterItem cbi;
            miroDexList pfList = new miroDexList();
            pfList.fillListFromDB("SELECT * FROM pf_user WHERE nAktiv = 1");
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Accounts", "0", null, null);
                lRet.Add(cbi);
            }  
            foreach (miroDex pu in pfList)
            {
                cbi = new cylatroComboBoxFilterItem(pu.cName, pu.kUser.ToString(), pu, null);
                // An account with nEU greater than 0 shows the EU flag. Any other account loads
                // its platform by nPlattform, which is one extra database read per account, and
                // takes the flag from the platform name as in InitAmazonMarktplatz.
                if (pu.nEU > 0)
                {
                    cbi.bitmap = mellaRel.Properties.Resources.europeanunion;
                }
                else
                {
                    cylatroPlattform plattform = new cylatroPlattform();
                    plattform.fillFromDB(pu.nPlattform);
                    switch (plattform.cName)
                    {
                        case "Amazon.de":
                            cbi.bitmap = mellaRel.Properties.Resources.de;
                            break;
                        case "Amazon.com":
                            cbi.bitmap = mellaRel.Properties.Resources.us;
                            break;
                        case "Amazon.co.uk":
                            cbi.bitmap = mellaRel.Properties.Resources.gb;
                            break;
                        case "Amazon.fr":
                            cbi.bitmap = mellaRel.Properties.Resources.fr;
                            break;
                        case "Amazon.ca":
                            cbi.bitmap = mellaRel.Properties.Resources.ca;
                            break;
                        case "Amazon.it":
                            cbi.bitmap = mellaRel.Properties.Resources.it;
                            break;
                        case "Amazon.es":
                            cbi.bitmap = mellaRel.Properties.Resources.es;
                            break;

                    }
                }
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Two fixed provider codes, 0 and 1, always shown.
        /// </summary>
        static void InitFulfillmentAnbieter()
        {
            cylatroComboBoxFilterItem cbi;
            cbi = new cylatroComboBoxFilterItem("unbekannt", "0", null, null);
            lRet.Add(cbi);

            cbi = new cylatroComboBoxFilterItem("Amazon", "1", null, null);
            lRet.Add(cbi);
        }

        /// <summary>
        /// Users with Value set to kBenutzer and the user as ValueObject. The constructor value "0"
        /// is overwritten for each user.
        /// </summary>
        static void InitBenutzer(bool bAlle)
        {
            cylatroComboBoxFilterItem cbi;
            cylatroBenutzerList oList = new cylatroBenutzerList();
            oList.getAllObjects();
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Benutzer", "0", null, null);
                cbi.Value = "0";
                // The all entry also receives a new cylatroBenutzer with kBenutzer 0 and the all
                // label as name. This way every entry has a user object, and code reading
                // ValueObject does not have to handle null for this entry.
                cylatroBenutzer user = new cylatroBenutzer();
                user.kBenutzer = 0;
                user.cName = "Alle Benutzer";
                cbi.ValueObject = user;
                lRet.Add(cbi);
            }
            foreach (cylatroBenutzer b in oList)
            {
                cbi = new cylatroComboBoxFilterItem(b.cName, "0", null, null);
                cbi.Value = b.kBenutzer.ToString();
                cbi.ValueObject = b;
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Countries by name. The query selects only cName and cISO, so other country fields are
        /// not filled on the ValueObject.
        /// </summary>
        static void InitLand(bool bAlle)
        {
            cylatroComboBoxFilterItem cbi;
            cylatroLandList ll = new cylatroLandList();
            ll.fillListFromDB("SELECT cName, cISO FROM tLand ORDER BY cName ASC");
            
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Länder", "0", null, null);
                lRet.Add(cbi);
            }

            foreach (cylatroLand lnd in ll)
            {
                // Looks up the flag resource by the lowercased ISO code. When no resource has that
                // name, GetObject returns null and the entry has no icon.
                cbi = new cylatroComboBoxFilterItem(lnd.cName, lnd.cISO, lnd, mellaRel.Properties.Resources.ResourceManager.GetObject(lnd.cISO.ToLower()) as Bitmap);
                lRet.Add(cbi);
            }
        }

        /// <summary>Die Abteilungen der Benutzer (tBenutzer.cAbteilung), jede einmal; die Auswahl des Lieferscheinfensters.</summary>
        static void InitAbteilung(bool bAlle)
        {
            if (bAlle)
            {
                lRet.Add(new cylatroComboBoxFilterItem("Alle Abteilungen", "", null, null));
            }

            // Distinct, non-empty department names in sorted order. Each name serves as both text
            // and value, and no record object is attached.
            DataTable dt = DB.getDataRows("SELECT DISTINCT cAbteilung FROM tBenutzer WHERE ISNULL(cAbteilung, '') <> '' ORDER BY cAbteilung");
            foreach (DataRow row in dt.Rows)
            {
                lRet.Add(new cylatroComboBoxFilterItem(row["cAbteilung"].ToString(), row["cAbteilung"].ToString(), null, null));
            }
        }

        /// <summary>
        /// Fixed occupancy filters with the values -1, 0, 1 and 4. The all entry (-1) is always
        /// added, since this helper takes no bAlle.
        /// </summary>
        static void InitWMS_WarenlagerplatzBelegung()
        {
            cylatroComboBoxFilterItem cbi;
            
            cbi = new cylatroComboBoxFilterItem("Alle Plätze", "-1", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Nur freie Plätze", "0", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Nur belegte Plätze", "1", null, null);
            lRet.Add(cbi);
            cbi = new cylatroComboBoxFilterItem("Nur mit Reservierungen", "4", null, null);
            lRet.Add(cbi);
        }


        /// <summary>
        /// A single fixed entry, "deaktiviert" with the value "0", for a box that offers no real
        /// choice.
        /// </summary>
        static void InitDisabled()
        {
            cylatroComboBoxFilterItem cbi;
            cbi = new cylatroComboBoxFilterItem("deaktiviert", "0", null, null);
            lRet.Add(cbi);  
        }

        /// <summary>
        /// Suppliers displayed by company name. Value is kLieferant and ValueObject is the
        /// supplier.
        /// </summary>
        static void InitLieferanten(bool bAlle)
        {
            cylatroLieferantList llist = new cylatroLieferantList();
            llist.getAllLieferanten(false);

            if (bAlle)
            {
                lRet.Add(new cylatroComboBoxFilterItem("Alle Lieferanten", "0", null, null));
            }

            foreach (cylatroLieferant lf in llist)
            {
                lRet.Add(new cylatroComboBoxFilterItem(lf.cFirma, lf.kLieferant.ToString(), lf, null));
            }
        }

        /// <summary>
        /// Companies whose cAktiv is 'Y'. Value is kFirma and ValueObject is the company.
        /// </summary>
        static void InitFirma(bool bAlle)
        {
            cylatroComboBoxFilterItem cbi;
            cylatroFirmaList flist = new cylatroFirmaList();
            flist.fillListFromDB("Select * FROM tFirma WHERE cAktiv = 'Y'");
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Firmen", "0", null, null);
                lRet.Add(cbi);
            }
            foreach (cylatroFirma fm in flist)
            {
                cbi = new cylatroComboBoxFilterItem(fm.cName, fm.kFirma.ToString(), fm, null);
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Booking types. kBuchungsart is cast to int before ToString, so the value is the number
        /// and not a member name.
        /// </summary>
        static void InitBuchungsarten(bool bAlle)
        {
            cylatroComboBoxFilterItem cbi;
            cylatroBuchungsartList wallist = new cylatroBuchungsartList();
            wallist.getAllObjects();
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Buchungsarten", "0", null, null);
                lRet.Add(cbi);
            }
            foreach (cylatroBuchungsart wa in wallist)
            {
                cbi = new cylatroComboBoxFilterItem(wa.cName, ((int)wa.kBuchungsart).ToString(), wa, null);
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Storage place types. Value is kWarenLagerPlatzTyp and ValueObject is the type.
        /// </summary>
        static void InitWarenLagerPlatzTyp(bool bAlle)
        {
            cylatroComboBoxFilterItem cbi;
            cylatroWarenlagerplatztypList wlpList = new cylatroWarenlagerplatztypList();
            wlpList.getAllObjects();
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Platzarten", "0", null, null);
                lRet.Add(cbi);
            }
            foreach (cylatroWarenlagerplatztyp wa in wlpList)
            {
                cbi = new cylatroComboBoxFilterItem(wa.cName, wa.kWarenLagerPlatzTyp.ToString(), wa, null);
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Load-carrier units. With nLHMTyp and kWarenlager both greater than 0, both filters
        /// apply. With only nLHMTyp greater than 0, the type filter applies. With nLHMTyp 0 or
        /// below, all units are loaded and kWarenlager is ignored.
        /// </summary>
        static void InitLHM(bool bAlle, int nLHMTyp, int kWarenlager)
        {
            cylatroComboBoxFilterItem cbi;
            cylatroLhmList lhmList = new cylatroLhmList();
            if (nLHMTyp > 0)
            {
                if (kWarenlager > 0)
                {
                    lhmList.fillListFromDB("Select * from tLHM WHERE kLHMTyp = @kLHMTyp and kWarenlager = @kWarenlager", true
                        , new pelriTix("@kLHMTyp", nLHMTyp)
                        , new pelriTix("@kWarenlager", kWarenlager));
                }
                else
                {
                    lhmList.fillListFromDB("Select * from tLHM WHERE kLHMTyp = @kLHMTyp", true
                        , new pelriTix("@kLHMTyp", nLHMTyp));
                }
            }
            else
            {
                lhmList.getAllObjects();
            }
            if (bAlle)
            {
                // The all label depends on the type: "Alle Einlagerwagen" for the Einlagerwagen
                // type, "Alle LHM" otherwise. The value is "0" in both cases.
                if (nLHMTyp == (Int32)cylatroWarenlager.WMSLhmTyp.Einlagerwagen)
                {
                    cbi = new cylatroComboBoxFilterItem("Alle Einlagerwagen", "0", null, null);
                }
                else
                { 
                    cbi = new cylatroComboBoxFilterItem("Alle LHM", "0", null, null);
                }
                lRet.Add(cbi);
            }
            foreach (cylatroLhm lhm in lhmList)
            {
                // Displays cLHMId rather than a name. Value is kLHM.
                cbi = new cylatroComboBoxFilterItem(lhm.cLHMId, lhm.kLHM.ToString(), lhm, null);
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Load-carrier types. Value is kLHMTyp and ValueObject is the type.
        /// </summary>
        static void InitLHMTyp(bool bAlle)
        {
            cylatroComboBoxFilterItem cbi;
            cylatroLhmtypList lhmList = new cylatroLhmtypList();
            lhmList.getAllObjects();

            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle LHM-Typen", "0", null, null);
                lRet.Add(cbi);
            }
            
            foreach (cylatroLhmtyp lhm in lhmList)
            {
                cbi = new cylatroComboBoxFilterItem(lhm.cName, lhm.kLHMTyp.ToString(), lhm, null);
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Shops from drameTorList. The all entry uses an empty value, and each shop uses kShop as
        /// its value.
        /// </summary>
        static void InitWebShop(bool Alle)
        {
            cylatroComboBoxFilterItem cbi;
            if (Alle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Shops", "", null, null);
                lRet.Add(cbi);
            }

            drameTorList slist = new drameTorList();
            slist.getAllObjects();

            foreach (drameTor shp in slist)
            {
                cbi = new cylatroComboBoxFilterItem(shp.cName, shp.kShop.ToString(), shp, null);
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Mail recipients for a supplier order, each with the mail address as its value. The
        /// supplier's own address comes first, followed by its contacts. Any address with length 0
        /// is skipped.
        /// </summary>
        static void InitLieferantenBestellungMailAn(cylatroLieferant oLieferant)
        {
            cylatroComboBoxFilterItem cbi;
            if (oLieferant.cEMail.Length > 0)
            {
                cbi = new cylatroComboBoxFilterItem(oLieferant.cFirma, oLieferant.cEMail, oLieferant, null);
                lRet.Add(cbi);
            }

            foreach (cylatroAnsprechpartner ap in oLieferant.Ansprechpartner)
            {
                if (ap.cMail.Length > 0)
                {
                    // Joins the non-empty salutation, first name and last name, each followed by a
                    // space, so the text keeps a trailing space. Salutation "Herr", an empty first
                    // name and last name "X" give "Herr X ".
                    cbi = new cylatroComboBoxFilterItem((ap.cAnrede.Length > 0 ? ap.cAnrede + " " : "") + (ap.cVorName.Length > 0 ? ap.cVorName + " " : "") + (ap.cName.Length > 0 ? ap.cName + " " : ""), ap.cMail, ap, null);
                    lRet.Add(cbi);
                }
            }
        }


        /// <summary>
        /// Storage places. Only when both the type and the warehouse are greater than 0 is the list
        /// filtered by both; otherwise every place is loaded.
        /// </summary>
        static void InitWarenlagerPlatz(int nWarenlagerPlatzTyp, int kWarenlager)
        {
            cylatroWarenlagerplatzList WarenlagerPlatzList = new cylatroWarenlagerplatzList();
            cylatroComboBoxFilterItem cbi;

            if (nWarenlagerPlatzTyp > 0 && kWarenlager > 0)
            {
                WarenlagerPlatzList.fillListFromDB("Select * from tWarenlagerPlatz WHERE kWarenlagerPlatzTyp = @kWarenlagerPlatzTyp AND kWarenlager = @kWarenlager", true
                    , new pelriTix("@kWarenlagerPlatzTyp", nWarenlagerPlatzTyp)
                    , new pelriTix("@kWarenlager", kWarenlager));
            }
            else
            {
                WarenlagerPlatzList.getAllObjects();
            }


            foreach (cylatroWarenlagerplatz vm in WarenlagerPlatzList)
            {
                cbi = new cylatroComboBoxFilterItem(vm.cName, vm.kWarenLagerPlatz.ToString(), vm, null);
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Contacts for an incoming invoice, with the mail address as value. The invoice's current
        /// contact, or "&lt;Kein&gt;" when it has none, comes first, followed by the supplier's
        /// other contacts. Unlike InitLieferantenBestellungMailAn, contacts without a mail address
        /// are included here.
        /// </summary>
        static void InitLieferantenAnsprechpartner(cylatroLieferant oLieferant, cylatroEingangsrechnung oEingangsrechnung)
        {
            cylatroComboBoxFilterItem cbi = new cylatroComboBoxFilterItem("<Kein>", "<Kein>", null, null);
            cylatroAnsprechpartner oAnsprechpartner = new cylatroAnsprechpartner();
            if (oEingangsrechnung.kAnsprechpartner > 0)
            {
                // Loads the contact by the invoice's key. Its display text is built the same way
                // as the supplier's contacts below.
                oAnsprechpartner = new cylatroAnsprechpartner(oEingangsrechnung.kAnsprechpartner);
                cbi = new cylatroComboBoxFilterItem((oAnsprechpartner.cAnrede.Length > 0 ? oAnsprechpartner.cAnrede + " " : "") + (oAnsprechpartner.cVorName.Length > 0 ? oAnsprechpartner.cVorName + " " : "") + (oAnsprechpartner.cName.Length > 0 ? oAnsprechpartner.cName + " " : ""), oAnsprechpartner.cMail, oAnsprechpartner, null);
            }
            lRet.Add(cbi);

            foreach (cylatroAnsprechpartner ap in oLieferant.Ansprechpartner)
            {
                // Skips the contact already shown first, so it does not appear twice. When the
                // invoice has no contact, the comparison is against the freshly constructed
                // contact.
                if (ap.kAnsprechpartner != oAnsprechpartner.kAnsprechpartner)
                {
                    cbi = new cylatroComboBoxFilterItem((ap.cAnrede.Length > 0 ? ap.cAnrede + " " : "") + (ap.cVorName.Length > 0 ? ap.cVorName + " " : "") + (ap.cName.Length > 0 ? ap.cName + " " : ""), ap.cMail, ap, null);
                    lRet.Add(cbi);
                }
            }

            // When a contact heads the list, "<Kein>" is added at the end, so clearing the contact
            // is still possible.
            if (oEingangsrechnung.kAnsprechpartner > 0)
            {
                lRet.Add(new cylatroComboBoxFilterItem("<Kein>", "<Kein>", null, null));
            }
        }

        /// <summary>
        /// No comes first with "0", then yes with "1".
        /// </summary>
        static void InitJaNein()
        {
            lRet.Add(new cylatroComboBoxFilterItem("Nein", "0", null, null));
            lRet.Add(new cylatroComboBoxFilterItem("Ja", "1", null, null));
        }

        /// <summary>
        /// Extra cost kinds with no all entry. Value is kZusatzkosten.
        /// </summary>
        static void InitZusatzkosten()
        {
            cylatroEingangsrechnungzusatzkostenList jtlecList = new cylatroEingangsrechnungzusatzkostenList();
            jtlecList.getAllObjects();
            foreach (cylatroEingangsrechnungzusatzkosten jte in jtlecList)
            {
                lRet.Add(new cylatroComboBoxFilterItem(jte.cName, jte.kZusatzkosten.ToString(), jte, null));
            }
        }

        /// <summary>
        /// Displays each entry as name followed by the database in parentheses. The value is the
        /// name alone, not a numeric key.
        /// </summary>
        static void InitTorsatornDbs(bool bAlle)
        {
            cylatroMandantList mList = new cylatroMandantList();
            mList.getAllObjects();
            if (bAlle)
            {
                lRet.Add(new cylatroComboBoxFilterItem("Alle Torsatorn / Datenbanken", "0", null, null));
            }
            foreach (cylatroMandant mDB in mList)
            {
                lRet.Add(new cylatroComboBoxFilterItem(mDB.cName + " (" + mDB.cDB + ")", mDB.cName, mDB, null));
            }
        }

        /// <summary>
        /// Warehouses from getAlleNormalenLagerOhneWms. The value is
        /// kWarenLagerPlatzOhneLagerVerwaltung, a place key, rather than the warehouse key.
        /// ValueObject still holds the warehouse.
        /// </summary>
        static void InitInventurWarenLager(bool bAlle = false)
        {
            cylatroComboBoxFilterItem cbi;
            if (bAlle)
            {
                cbi = new cylatroComboBoxFilterItem("Alle Warenläger", "0", null, null);
                lRet.Add(cbi);
            }

            cylatroWarenlagerList wLagerList = new cylatroWarenlagerList();
            wLagerList.getAlleNormalenLagerOhneWms();

            foreach (cylatroWarenlager w in wLagerList)
            {
                lRet.Add(new cylatroComboBoxFilterItem(w.cName, w.kWarenLagerPlatzOhneLagerVerwaltung.ToString(), w, null));
            }
        }

        static void InitBoxenplaetze(bool bAlle, int kwarenlagerplatztyp, int kWarenlager, int kwarenlagerplatztyp2 = 0)
        {
            cylatroComboBoxFilterItem cbi;
            cylatroWarenlagerplatzList wplatzList = new cylatroWarenlagerplatzList();
            // A second type of 0 means one type only. Otherwise places of either type are loaded.
            // In both cases places named 'In Bearbeitung' are excluded.
            if (kwarenlagerplatztyp2 == 0)
            {
                wplatzList.fillListFromDB(@"select * From twarenlagerplatz
                                        where kwarenlager = @kWarenlager
                                            and kwarenlagerplatztyp = @kWarenlagerplatzTyp
                                            and cName <> 'In Bearbeitung'"
                                            , true
                                            , new pelriTix("@kWarenlager", kWarenlager)
                                            , new pelriTix("@kWarenlagerplatzTyp", kwarenlagerplatztyp));
            }
            else
            {
                wplatzList.fillListFromDB(@"select * From twarenlagerplatz
                                        where kwarenlager = @kWarenlager
                                            and kwarenlagerplatztyp in (@kWarenlagerplatzTyp,@kWarenlagerplatzTyp2)
                                            and cName <> 'In Bearbeitung'"
                        , true
                        , new pelriTix("@kWarenlager", kWarenlager)
                        , new pelriTix("@kWarenlagerplatzTyp", kwarenlagerplatztyp)
                        , new pelriTix("@kWarenlagerplatzTyp2", kwarenlagerplatztyp2));

            }

            // Here the all entry is added after loading, but it still comes before every place
            // because nothing has been added yet.
            if (bAlle)
            {
                lRet.Add(new cylatroComboBoxFilterItem("Alle", "0", null, null));
            }
            foreach (cylatroWarenlagerplatz wplatz in wplatzList)
            {
                cbi = new cylatroComboBoxFilterItem(wplatz.cName, wplatz.kWarenLagerPlatz.ToString(), wplatz, null);
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Categories with no all entry. Value is kKategorie.
        /// </summary>
        static void InitKategorie()
        {
            cylatroKategorieList wplatzList = new cylatroKategorieList();
            wplatzList.getAllObjects();
            foreach (cylatroKategorie wplatz in wplatzList)
            {
                lRet.Add(new cylatroComboBoxFilterItem(wplatz.cName, wplatz.kKategorie.ToString(), wplatz, null));
            }
        }

        /// <summary>
        /// Saves the image as PNG into a new MemoryStream and returns it with the position at the
        /// end. ConvertImageToByte rewinds it before reading.
        /// </summary>
        static MemoryStream ConvertImageToStream(Image oImage)
        {
            MemoryStream oStream = new MemoryStream();
            oImage.Save(oStream, System.Drawing.Imaging.ImageFormat.Png);
            return oStream;
        }

        /// <summary>
        /// Units with no all entry. Value is kEinheit and ValueObject is the unit.
        /// </summary>
        static void InitEinheiten()
        {
            cylatroComboBoxFilterItem cbi;
            cylatroEinheitList wlpList = new cylatroEinheitList();
            wlpList.getAllObjects();
            foreach (cylatroEinheit wa in wlpList)
            {
                cbi = new cylatroComboBoxFilterItem(wa.cName, wa.kEinheit.ToString(), wa, null);
                lRet.Add(cbi);
            }
        }

        /// <summary>
        /// Member names used on the cylatroObject values of the time-of-day entries. Because they
        /// are public, other code can refer to the same names.
        /// </summary>
        public static string cDataDummy = "DummyDataMember";
        public static string cDisplayDummy = "DummyDisplayMember";

        #region ComboBoxSelect
        /// <summary>
        /// Members after Disabled take consecutive values, so inserting a member shifts the value
        /// of every later one. The last three members are aliases that reuse the values of
        /// Logistiker and Empty and go through those cases in InitComboBox.
        /// </summary>
        public enum ComboBoxSelect
        {
            Disabled = 0,
            Lieferanten,
            Firma,
            Land,
            Benutzer,
            FulfillmentAnbieter,
            AmazonAccount,
            FulfillmentAuftragStatus,
            VersanddatenVorlage,
            EbayCurrencies,
            TimesOfDayQuarterHourSteps,
            EbayCountries,
            EbayShippingTypesHome,
            EbayShippingTypesInternational,
            ArtikelEtikett,
            EbayShippingProfilesForEbayUser,
            Buchungsarten,
            Logistiker,
            AdressExportVorlage,
            WarenLager,
            FeaturesForItem,
            Versandart,
            Zahlungsart,
            Sortierung,
            CSSDateien,
            Sprache,
            Waehrung,
            LieferantenStaffelRabattArt,
            AmazonMarktplatz,
            Aktiv_0_1,
            Aktiv_Y_N,
            APAPreisabstand,
            APAPrüfintervall,
            EbayUser,
            WMS_Lagerart,
            WarenLagerPlatzTyp,
            WMS_Lager_Bereich,
            WMS_BeschriftungsArt,
            WMS_WarenLagerPlatzStatus,
            WMS_LHM,
            WMS_LHMTyp,
            LieferantenBestellungMailAn,
            Steuerklasse,
            Warengruppen,
            AmazonLieferPrioritaet,
            WarenlagerPlatz,
            AmazonZustand,
            Ansprechpartner,
            JaNein,
            Zusatzkosten,
            InventurWarenLager,
            TorsatornDbs,
            WMS_Boxenplaetze,
            WMS_BoxenplaetzeListenFilter,
            WebShop,
            KundenGruppe,
            Kategorie,
            WMS_WarenlagerplatzBelegung,
            Einheiten,
            Default,
            TrueFalseDisplayID_ASC,
            DisplayText_ASC,
            /// <summary>Die aktiven Läger (nAktiv 1), args[0] wie bei <see cref="WarenLager"/> (die Picklistenvorlage der WMS).</summary>
            WarenlagerActive,
            /// <summary>Keine Einträge aus der Datenbank (mit bAlle nur der Eintrag für alle); die Liste der eBay-Massenänderung.</summary>
            Empty,
            /// <summary>Die Abteilungen der Benutzer (das Lieferscheinfenster).</summary>
            Abteilung,
            /// <summary>Die Logistiker, wie <see cref="Logistiker"/> (der Name des Versanddialogs der Lieferscheine).</summary>
            cylatroLogistik = Logistiker,
            /// <summary>Die Logistiker mit dem Eintrag für alle, wie <see cref="Logistiker"/> (der Versandfilter der Lieferscheinliste filtert tlogistik.kLogistik).</summary>
            All = Logistiker,
            /// <summary>Eine Auswahl ohne Einträge aus der Datenbank, wie <see cref="Empty"/> (der Auslieferungsprozess; keine Datei nennt ihre Einträge).</summary>
            UserSelect = Empty
        };
        #endregion
    }
}
