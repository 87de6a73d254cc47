/*
 * Keeps an editable copy of the inherited option values in a dictionary keyed by KeyValues, so a
 * settings view can change them and receive change notifications. The constructor copies each
 * inherited value in through the matching proxy setter, which fills the dictionary and raises
 * OnPropertyChanged. Every getter indexes the dictionary directly, so a key the constructor never
 * filled would throw. The setters for the weight and zip-path options validate or normalise their
 * input first. SaveChangedValuesToDb then walks the whole dictionary and passes each bool or
 * string entry, encoded as text, to the inherited write under its KeyNames name.
 */
#region

using System;
using System.Collections.Generic;
using prireTec.classes.solsaTec;
using static prireTec.classes.solsaTec.cylatroOptions;

#endregion

namespace melveFen.Models.Globale
{
    public class cylatroOptionsProxy : cylatroOptions
    {
        /// <summary>
        /// Holds the pending value of every option the proxy exposes. Setters store bool or string
        /// values, but Zusatzgewicht keeps whatever type the inherited property returns until
        /// cZusatzgewicht is assigned.
        /// </summary>
        private readonly Dictionary<KeyValues, object> m_dicNewValues = new Dictionary<KeyValues, object>();

        /// <summary>
        /// Each assignment touches only its own key, so their order does not matter. All of them
        /// must run before any getter is used, since getters never fall back to the inherited
        /// values.
        /// </summary>
        public cylatroOptionsProxy()
        {
            bAVBilder = AVBilder;
            bAlternativesIconset = AlternativesIconset;
            bAlternierendeFarbenListviews = AlternierendeFarbenListviews;
            bAuftragAusAngebotNeu = AuftragAusAngebotNeu;
            bEingangsrechnungNutzen = EingangsrechnungNutzen;
            bGesamtSummenAnzeigen = GesamtSummenAnzeigen;
            bHtmlEditor = HtmlEditor;
            bLieferantenbestellungFreigeben = LieferantenbestellungFreigeben;
            bMerkArtikelverwaltung = MerkArtikelverwaltung;
            bMerkAuftragsverwaltung = MerkAuftragsverwaltung;
            bMerkKundenverwaltung = MerkKundenverwaltung;
            bMerkRechnungsverwaltung = MerkRechnungsverwaltung;
            bPosAuftraegeSichtbar = PosAuftraegeSichtbar;
            bSKUNutzen = SKUNutzen;
            bStuecklistenGewichtsAutomatik = StuecklistenGewichtsAutomatik;
            bStuecklistenGLDAutomatik = StuecklistenGLDAutomatik;
            // String options are copied as they stand, and neither here nor in their setters is
            // any URL or server-name check applied.
            cBaseUrl = BaseUrl;
            cCssUrl = CssUrl;
            cCssUrl2 = CssUrl2;
            cSQLServer = SQLServer;
            // Written straight into the dictionary, so the non-negative number check in the
            // cZusatzgewicht setter is not applied to the inherited value, and no change
            // notification is raised for it.
            m_dicNewValues[KeyValues.Zusatzgewicht] = Zusatzgewicht;
            // The zip path goes through its setter, so an inherited path such as C:\Logs is
            // already stored as C:\Logs\ after construction.
            bShowShopZipFiles = DrameTorLogzipfile;
            cShowShopZipFilesPath = DrameTorLogzipfilePath;
            // The four mail flags map onto proxy properties whose names differ from their keys,
            // and when saved they get the 1/0 encoding rather than Y/N.
            ShopVersandmailAusWawi = VersandmailFuerShopBestellungenVersenden;
            EbayVersandmailAusWawi =
                VersandmailFuerEABestellungenVersenden;
            ShopZahlungsmailAusWawi = ZahlungsmailFuerShopBestellungenVersenden;
            EbayZahlungsmailAusWawi =
                ZahlungsmailFuerEABestellungenVersenden;
        }

        /// <summary>
        /// Every bool option follows this pattern: the getter casts the stored object to bool, and
        /// the setter stores the value and raises OnPropertyChanged with the proxy property's own
        /// name, even when the value is unchanged.
        /// </summary>
        public bool bAVBilder
        {
            get => (bool) m_dicNewValues[KeyValues.AVBilder];

            set
            {
                m_dicNewValues[KeyValues.AVBilder] = value;
                OnPropertyChanged(nameof(bAVBilder));
            }
        }

        public bool bAlternativesIconset
        {
            get => (bool) m_dicNewValues[KeyValues.AlternativesIconset];

            set
            {
                m_dicNewValues[KeyValues.AlternativesIconset] = value;
                OnPropertyChanged(nameof(bAlternativesIconset));
            }
        }

        public bool bAlternierendeFarbenListviews
        {
            get => (bool) m_dicNewValues[KeyValues.AlternierendeFarbenListviews];

            set
            {
                m_dicNewValues[KeyValues.AlternierendeFarbenListviews] = value;
                OnPropertyChanged(nameof(bAlternierendeFarbenListviews));
            }
        }

        public bool bAuftragAusAngebotNeu
        {
            get => (bool) m_dicNewValues[KeyValues.AuftragAusAngebotNeu];

            set
            {
                m_dicNewValues[KeyValues.AuftragAusAngebotNeu] = value;
                OnPropertyChanged(nameof(bAuftragAusAngebotNeu));
            }
        }

        public bool bEingangsrechnungNutzen
        {
            get => (bool) m_dicNewValues[KeyValues.EingangsrechnungNutzen];

            set
            {
                m_dicNewValues[KeyValues.EingangsrechnungNutzen] = value;
                OnPropertyChanged(nameof(bEingangsrechnungNutzen));
            }
        }

        public bool bGesamtSummenAnzeigen
        {
            get => (bool) m_dicNewValues[KeyValues.GesamtSummenAnzeigen];

            set
            {
                m_dicNewValues[KeyValues.GesamtSummenAnzeigen] = value;
                OnPropertyChanged(nameof(bGesamtSummenAnzeigen));
            }
        }

        public bool bHtmlEditor
        {
            get => (bool) m_dicNewValues[KeyValues.HtmlEditor];

            set
            {
                m_dicNewValues[KeyValues.HtmlEditor] = value;
                OnPropertyChanged(nameof(bHtmlEditor));
            }
        }

        public bool bLieferantenbestellungFreigeben
        {
            get => (bool) m_dicNewValues[KeyValues.LieferantenbestellungFreigeben];

            set
            {
                m_dicNewValues[KeyValues.LieferantenbestellungFreigeben] = value;
                OnPropertyChanged(nameof(bLieferantenbestellungFreigeben));
            }
        }

        public bool bMerkArtikelverwaltung
        {
            get => (bool) m_dicNewValues[KeyValues.MerkArtikelverwaltung];

            set
            {
                m_dicNewValues[KeyValues.MerkArtikelverwaltung] = value;
                OnPropertyChanged(nameof(bMerkArtikelverwaltung));
            }
        }

        public bool bMerkAuftragsverwaltung
        {
            get => (bool) m_dicNewValues[KeyValues.MerkAuftragsverwaltung];

            set
            {
                m_dicNewValues[KeyValues.MerkAuftragsverwaltung] = value;
                OnPropertyChanged(nameof(bMerkAuftragsverwaltung));
            }
        }

        public bool bMerkKundenverwaltung
        {
            get => (bool) m_dicNewValues[KeyValues.MerkKundenverwaltung];

            set
            {
                m_dicNewValues[KeyValues.MerkKundenverwaltung] = value;
                OnPropertyChanged(nameof(bMerkKundenverwaltung));
            }
        }

        public bool bMerkRechnungsverwaltung
        {
            get => (bool) m_dicNewValues[KeyValues.MerkRechnungsverwaltung];

            set
            {
                m_dicNewValues[KeyValues.MerkRechnungsverwaltung] = value;
                OnPropertyChanged(nameof(bMerkRechnungsverwaltung));
            }
        }

        public bool bPosAuftraegeSichtbar
        {
            get => (bool) m_dicNewValues[KeyValues.PosAuftraegeSichtbar];

            set
            {
                m_dicNewValues[KeyValues.PosAuftraegeSichtbar] = value;
                OnPropertyChanged(nameof(bPosAuftraegeSichtbar));
            }
        }

        public bool bSKUNutzen
        {
            get => (bool) m_dicNewValues[KeyValues.SKUNutzen];

            set
            {
                m_dicNewValues[KeyValues.SKUNutzen] = value;
                OnPropertyChanged(nameof(bSKUNutzen));
            }
        }

        public bool bStuecklistenGewichtsAutomatik
        {
            get => (bool) m_dicNewValues[KeyValues.StuecklistenGewichtsAutomatik];

            set
            {
                m_dicNewValues[KeyValues.StuecklistenGewichtsAutomatik] = value;
                OnPropertyChanged(nameof(bStuecklistenGewichtsAutomatik));
            }
        }

        public bool bStuecklistenGLDAutomatik
        {
            get => (bool) m_dicNewValues[KeyValues.StuecklistenGLDAutomatik];

            set
            {
                m_dicNewValues[KeyValues.StuecklistenGLDAutomatik] = value;
                OnPropertyChanged(nameof(bStuecklistenGLDAutomatik));
            }
        }

        /// <summary>
        /// Exposes the extra weight as text for binding, and the getter uses ToString, so a numeric
        /// value copied in by the constructor shows in its default formatting.
        /// </summary>
        public string cZusatzgewicht
        {
            get => m_dicNewValues[KeyValues.Zusatzgewicht].ToString();

            set
            {
                // Rejects text that does not parse as a double or parses below zero. For example,
                // -1 or abc leave the old value and raise no notification, while 2.5 is accepted.
                // double.TryParse uses the current culture, so the accepted decimal separator
                // depends on it.
                if (!double.TryParse(value, out var dValue) || dValue < 0) return;
                // Stores the original text, not the parsed number, so 2.50 is kept and later saved
                // as 2.50.
                m_dicNewValues[KeyValues.Zusatzgewicht] = value;
                OnPropertyChanged(nameof(cZusatzgewicht));
            }
        }

        /// <summary>
        /// A null assigned here is stored as null, after which the getter's ToString throws
        /// NullReferenceException and the save loop passes the entry over.
        /// </summary>
        public string cSQLServer
        {
            get => m_dicNewValues[KeyValues.SQLServer].ToString();

            set
            {
                m_dicNewValues[KeyValues.SQLServer] = value;
                OnPropertyChanged(nameof(cSQLServer));
            }
        }

        public string cBaseUrl
        {
            get => m_dicNewValues[KeyValues.BaseUrl].ToString();
            set
            {
                m_dicNewValues[KeyValues.BaseUrl] = value;
                OnPropertyChanged(nameof(cBaseUrl));
            }
        }

        public string cCssUrl
        {
            get => m_dicNewValues[KeyValues.CssUrl].ToString();
            set
            {
                m_dicNewValues[KeyValues.CssUrl] = value;
                OnPropertyChanged(nameof(cCssUrl));
            }
        }

        public string cCssUrl2
        {
            get => m_dicNewValues[KeyValues.CssUrl2].ToString();
            set
            {
                m_dicNewValues[KeyValues.CssUrl2] = value;
                OnPropertyChanged(nameof(cCssUrl2));
            }
        }

        /// <summary>
        /// Backed by the DrameTorLogzipfile key, so it is saved under that key's name and not under
        /// this property's name.
        /// </summary>
        public bool bShowShopZipFiles
        {
            get => (bool) m_dicNewValues[KeyValues.DrameTorLogzipfile];

            set
            {
                m_dicNewValues[KeyValues.DrameTorLogzipfile] = value;
                OnPropertyChanged(nameof(bShowShopZipFiles));
            }
        }

        public string cShowShopZipFilesPath
        {
            get => m_dicNewValues[KeyValues.DrameTorLogzipfilePath].ToString();
            set
            {
                // Turning null into an empty string keeps the stored value a string, so the
                // getter's ToString works and the entry reaches the string branch when saving.
                var cPath = value ?? string.Empty;
                // Adds one trailing backslash to a non-empty path, so D:\Zip becomes D:\Zip\. A
                // path that already ends in a backslash is kept as is, and an empty path stays
                // empty.
                if (!string.IsNullOrEmpty(cPath) && !cPath.EndsWith("\\")) cPath += "\\";
                m_dicNewValues[KeyValues.DrameTorLogzipfilePath] = cPath;
                OnPropertyChanged(nameof(cShowShopZipFilesPath));
            }
        }

        /// <summary>
        /// Reads and writes the key for shop orders, while the Ebay counterparts below use the keys
        /// for EA orders.
        /// </summary>
        public bool ShopVersandmailAusWawi
        {
            get => (bool) m_dicNewValues[KeyValues.VersandmailFuerShopBestellungenVersenden];
            set
            {
                m_dicNewValues[KeyValues.VersandmailFuerShopBestellungenVersenden] = value;
                OnPropertyChanged(nameof(ShopVersandmailAusWawi));
            }
        }

        public bool EbayVersandmailAusWawi
        {
            get => (bool) m_dicNewValues[KeyValues.VersandmailFuerEABestellungenVersenden];
            set
            {
                m_dicNewValues[KeyValues.VersandmailFuerEABestellungenVersenden] = value;
                OnPropertyChanged(nameof(EbayVersandmailAusWawi));
            }
        }

        public bool ShopZahlungsmailAusWawi
        {
            get => (bool) m_dicNewValues[KeyValues.ZahlungsmailFuerShopBestellungenVersenden];
            set
            {
                m_dicNewValues[KeyValues.ZahlungsmailFuerShopBestellungenVersenden] = value;
                OnPropertyChanged(nameof(ShopZahlungsmailAusWawi));
            }
        }

        public bool EbayZahlungsmailAusWawi
        {
            get => (bool) m_dicNewValues[KeyValues.ZahlungsmailFuerEABestellungenVersenden];
            set
            {
                m_dicNewValues[KeyValues.ZahlungsmailFuerEABestellungenVersenden] = value;
                OnPropertyChanged(nameof(EbayZahlungsmailAusWawi));
            }
        }

        /// <summary>
        /// Writes every entry in the dictionary, whether or not it changed since construction, in
        /// the dictionary's enumeration order.
        /// </summary>
        public void SaveChangedValuesToDb()
        {
            // Entries whose value is neither bool nor string, such as a null string or a
            // non-string Zusatzgewicht, are passed over without a write.
            foreach (var kvp in m_dicNewValues)
                if (kvp.Value is bool)
                {
                    // The icon-set flag has its own encoding: true is written as S and false as
                    // NS.
                    if (kvp.Key.Equals(KeyValues.AlternativesIconset))
                    {
                        var value = (bool) kvp.Value ? "S" : "NS";
                        write(KeyNames[kvp.Key], value);
                    }
                    else
                    {
                        // These four mail keys are saved as 1 for true and 0 for false. The list
                        // is rebuilt for each entry but always holds the same four keys.
                        var lstKeys = new List<KeyValues>();
                        lstKeys.Add(KeyValues.VersandmailFuerEABestellungenVersenden);
                        lstKeys.Add(KeyValues.VersandmailFuerShopBestellungenVersenden);
                        lstKeys.Add(KeyValues.ZahlungsmailFuerEABestellungenVersenden);
                        lstKeys.Add(KeyValues.ZahlungsmailFuerShopBestellungenVersenden);
                        if (lstKeys.Contains(kvp.Key))
                        {
                            var value = (bool) kvp.Value ? "1" : "0";
                            write(KeyNames[kvp.Key], value);
                        }
                        else
                        {
                            // All other bool options are written as Y for true and N for false.
                            var value = (bool) kvp.Value ? "Y" : "N";
                            write(KeyNames[kvp.Key], value);
                        }
                    }
                }
                else if (kvp.Value is string)
                {
                    // String options, including the normalised zip path and the validated weight
                    // text, are written unchanged. KeyNames must hold an entry for every key in
                    // the dictionary, or the lookup throws.
                    write(KeyNames[kvp.Key], kvp.Value.ToString());
                }
        }
    }
}
