/*
 * Exposes the option texts of the WMS pick list template's filters and sort orders as static
 * string properties of the shared Resources class. Every getter passes its own key literal and
 * resourceCulture to ResourceManager.GetString and returns the result as is, so a key absent from
 * an existing resource set gives null. The keys fall into groups by their middle part
 * (Kennzeichnung, MHD, PicklistenTyp and Sortierung), plus one key without a prefix.
 */
namespace melveFen.Properties {
    
    // The texts of the WMS pick list template (Forms/WMS/PicklistenVorlage); the first commit holds neither them nor their keys in a resource file: each value is its key.
    public partial class Resources {
        
        /// <summary>
        /// This key has no WMS prefix, unlike every other key in this file. It is short and
        /// generic, so a change to its resource text reaches every caller that reads it.
        /// </summary>
        public static string Bitte_waehlen {
            get {
                return ResourceManager.GetString("Bitte_waehlen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Kennzeichnung keys come in pairs, one with Nicht in front and one without. Each is
        /// its own entry, and neither member of a pair is derived from the other.
        /// </summary>
        public static string WMS_PicklisteVorlage_Kennzeichnung_Filter_NichtPriorisierte {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Kennzeichnung_Filter_NichtPriorisierte", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Kennzeichnung_Filter_NichtPriorisierteVersandart {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Kennzeichnung_Filter_NichtPriorisierteVersandart", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Kennzeichnung_Filter_NichtTeillieferungen {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Kennzeichnung_Filter_NichtTeillieferungen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Kennzeichnung keys here and further down are not listed in pair order; their place
        /// in this class has no effect on lookup.
        /// </summary>
        public static string WMS_PicklisteVorlage_Kennzeichnung_Filter_NichtVorkommissionieren {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Kennzeichnung_Filter_NichtVorkommissionieren", resourceCulture);
            }
        }
        
        /// <summary>
        /// Priorisierte and NichtPriorisierte likewise each need their own entry.
        /// </summary>
        public static string WMS_PicklisteVorlage_Kennzeichnung_Filter_Priorisierte {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Kennzeichnung_Filter_Priorisierte", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Versandart variants extend the Priorisierte keys but are matched as full names of
        /// their own.
        /// </summary>
        public static string WMS_PicklisteVorlage_Kennzeichnung_Filter_PriorisierteVersandart {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Kennzeichnung_Filter_PriorisierteVersandart", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Kennzeichnung_Filter_Teillieferungen {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Kennzeichnung_Filter_Teillieferungen", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Kennzeichnung_Filter_Vorkommissionieren {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Kennzeichnung_Filter_Vorkommissionieren", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three MHD keys differ only in their last part and are looked up as whole names, so
        /// AbgelaufeneZuerst and NichtAbgelaufeneZuerst never match each other.
        /// </summary>
        public static string WMS_PicklisteVorlage_MHD_Filter_AbgelaufeneZuerst {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_MHD_Filter_AbgelaufeneZuerst", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_MHD_Filter_KeineAbgelaufenen {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_MHD_Filter_KeineAbgelaufenen", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_MHD_Filter_NichtAbgelaufeneZuerst {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_MHD_Filter_NichtAbgelaufeneZuerst", resourceCulture);
            }
        }
        
        /// <summary>
        /// The PicklistenTyp keys are three separate entries; the order of the getters here has no
        /// meaning for the lookup.
        /// </summary>
        public static string WMS_PicklisteVorlage_PicklistenTyp_Filter_BoxenPickliste {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_PicklistenTyp_Filter_BoxenPickliste", resourceCulture);
            }
        }
        
        /// <summary>
        /// Eazyshipping is written with a lower-case s inside the key, and the resource entry must
        /// use the same case.
        /// </summary>
        public static string WMS_PicklisteVorlage_PicklistenTyp_Filter_EazyshippingPickliste {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_PicklistenTyp_Filter_EazyshippingPickliste", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_PicklistenTyp_Filter_MobilerPacktischPickliste {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_PicklistenTyp_Filter_MobilerPacktischPickliste", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Sortierung keys come in Absteigend and Aufsteigend pairs for each base order. Both
        /// members of a pair need resource entries, or one returns null.
        /// </summary>
        public static string WMS_PicklisteVorlage_Sortierung_Filter_LagerplatznummerAbsteigend {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Sortierung_Filter_LagerplatznummerAbsteigend", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Sortierung_Filter_LagerplatznummerAufsteigend {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Sortierung_Filter_LagerplatznummerAufsteigend", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Sortierung_Filter_SortiernummerAbsteigend {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Sortierung_Filter_SortiernummerAbsteigend", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Sortierung_Filter_SortiernummerAufsteigend {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Sortierung_Filter_SortiernummerAufsteigend", resourceCulture);
            }
        }
        
        /// <summary>
        /// The VorgabeplätzeZuerstDann keys contain ä in the middle of the name, so the source and
        /// resource files must store it with the same character.
        /// </summary>
        public static string WMS_PicklisteVorlage_Sortierung_Filter_VorgabeplätzeZuerstDannLagerplatznummerAbsteigend {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Sortierung_Filter_VorgabeplätzeZuerstDannLagerplatznummerAbsteigend", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Sortierung_Filter_VorgabeplätzeZuerstDannLagerplatznummerAufsteigend {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Sortierung_Filter_VorgabeplätzeZuerstDannLagerplatznummerAufsteigend", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Sortierung_Filter_VorgabeplätzeZuerstDannSortiernummerAbsteigend {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Sortierung_Filter_VorgabeplätzeZuerstDannSortiernummerAbsteigend", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Sortierung_Filter_VorgabeplätzeZuerstDannSortiernummerAufsteigend {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Sortierung_Filter_VorgabeplätzeZuerstDannSortiernummerAufsteigend", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key begins with Ä after the Filter_ part. C# accepts it in the identifier, and the
        /// same letter must appear in the resource key.
        /// </summary>
        public static string WMS_PicklisteVorlage_Sortierung_Filter_ÄltesteArtikel {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Sortierung_Filter_ÄltesteArtikel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ÄltesteArtikelZuerstDann keys extend the plain ÄltesteArtikel key. Lookup is by
        /// whole name, so the shorter key never answers for the longer ones.
        /// </summary>
        public static string WMS_PicklisteVorlage_Sortierung_Filter_ÄltesteArtikelZuerstDannLagerplatznummerAbsteigend {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Sortierung_Filter_ÄltesteArtikelZuerstDannLagerplatznummerAbsteigend", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Sortierung_Filter_ÄltesteArtikelZuerstDannLagerplatznummerAufsteigend {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Sortierung_Filter_ÄltesteArtikelZuerstDannLagerplatznummerAufsteigend", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Sortierung_Filter_ÄltesteArtikelZuerstDannSortiernummerAbsteigend {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Sortierung_Filter_ÄltesteArtikelZuerstDannSortiernummerAbsteigend", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last getter works like the rest: a missing culture-specific entry falls back through
        /// ResourceManager's parent cultures to the neutral resources before giving null.
        /// </summary>
        public static string WMS_PicklisteVorlage_Sortierung_Filter_ÄltesteArtikelZuerstDannSortiernummerAufsteigend {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Sortierung_Filter_ÄltesteArtikelZuerstDannSortiernummerAufsteigend", resourceCulture);
            }
        }
    }
}
