/*
 * Exposes the display texts of a run of rights as read-only static string properties of
 * RechtResources, with one getter per right. Every getter makes the same single call. It passes a
 * fixed int literal to btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA, hands the string that
 * comes back to ResourceManager.GetString as the entry name with resourceCulture as the culture,
 * and returns whatever GetString gives. ResourceManager and resourceCulture are the only state the
 * getters touch, and they only read it, so the properties can be read in any order and any number
 * of times. No getter stores its result, so each read repeats the lookup with the culture in force
 * at that moment.
 */
namespace melveFen.Forms.Rechteverwaltung.Resources
{
    public partial class RechtResources {

        /// <summary>
        /// The properties are ordered by name as text, not by number. That is why 67 sits between
        /// 669 and 670, and 7 follows 699. A new entry should go where that ordering puts it.
        /// </summary>
        public static string Recht_Name_664_Anzeigen {
            // NoInlining means the JIT always runs this getter as its own method call and never
            // copies its body into the caller. Every property in this class carries the same
            // attribute.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The first argument to GetString is the resource name, produced here from the
                // number 1520802. The second argument, resourceCulture, is the culture. If no entry is
                // found for that name in that culture or its fallbacks, GetString returns null, so
                // callers must allow for a null display name.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1520802), resourceCulture);
            }
        }
        
        /// <summary>
        /// Each property passes its own distinct number. Copying a getter without changing the
        /// number would make two rights show the same text.
        /// </summary>
        public static string Recht_Name_665_Anlegen {
            // Because the getter stays a separate method, an exception raised during the lookup
            // shows get_Recht_Name_665_Anlegen in the stack trace, which tells which right's text
            // failed to load.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The value here, 1520852, is 50 above the 1520802 of 664, while the next one,
                // 1520900, is 48 above this one. The steps between neighbours vary throughout the
                // list, so no entry's value can be worked out from its neighbour by adding a fixed
                // step.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1520852), resourceCulture);
            }
        }
        
        /// <summary>
        /// Renaming this property leaves the displayed text unchanged, because the entry is chosen
        /// by the value passed to ol99ukmDA and not by the property's name. It does break every
        /// caller that uses the old name.
        /// </summary>
        public static string Recht_Name_666_Bearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // C# evaluates arguments left to right, so ol99ukmDA runs before resourceCulture
                // is read. There is no try or catch here, so if ol99ukmDA throws, GetString is
                // never reached, and any exception from either call leaves the getter unchanged.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1520900), resourceCulture);
            }
        }
        
        /// <summary>
        /// Names in this list write umlauts two ways. Loeschen here and Oeffnen further down use
        /// oe, while 700_Arbeitsgänge and others use ä directly, so searching for Löschen or
        /// Arbeitsgaenge finds nothing.
        /// </summary>
        public static string Recht_Name_667_Loeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // resourceCulture is read on every call rather than captured once. If it changes
                // between two reads, the second read of this property looks the entry up for the
                // new culture.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1520954), resourceCulture);
            }
        }
        
        /// <summary>
        /// The text after the numeric prefix is only part of the property name. The displayed text
        /// comes from the resource entry, not from this identifier.
        /// </summary>
        public static string Recht_Name_668_CYLATRORepricerEinstellungen {
            // The attribute is written with the global:: prefix, so its name resolves from the
            // root namespace, and a namespace or type called System inside melveFen cannot
            // redirect it.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1521004), resourceCulture);
            }
        }
        
        /// <summary>
        /// SCX also starts the suffix of 670_SCXAbgleich, but the two getters pass 1521086 and
        /// 1521194 and so read different entries. A shared word in the names links nothing at run
        /// time.
        /// </summary>
        public static string Recht_Name_669_SCX {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1521086), resourceCulture);
            }
        }
        
        /// <summary>
        /// The right number in the name is 67. It is not part of the 66x block, even though it sits
        /// among those entries.
        /// </summary>
        public static string Recht_Name_67_Auftragteilliefern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // 1521126 lies between 669's 1521086 and 670's 1521194. The passed values rise
                // with the position in this list, not with the right number in the name.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1521126), resourceCulture);
            }
        }
        
        /// <summary>
        /// In the ordering used here, Recht_Name_67_ comes before Recht_Name_670_ because the
        /// underscore after the shorter number sorts ahead of a further digit.
        /// </summary>
        public static string Recht_Name_670_SCXAbgleich {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1521194), resourceCulture);
            }
        }
        
        public static string Recht_Name_671_NachschubfuerProduktion {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This getter, like every one here, has no branch and no default text of its own,
                // so callers receive exactly what GetString yields for the name built from
                // 1521250.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1521250), resourceCulture);
            }
        }
        
        public static string Recht_Name_672_Retouren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This class keeps no copy of the text, so reading this property twice makes two
                // GetString calls. A caller that needs it many times in a loop can read it once
                // into a local, as long as the culture does not change in the meantime.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1521330), resourceCulture);
            }
        }
        
        public static string Recht_Name_673_Korrekturbetragbearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1521380), resourceCulture);
            }
        }
        
        public static string Recht_Name_674_Statussetzen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Being static, the property needs no RechtResources instance. Callers write
                // RechtResources.Recht_Name_674_Statussetzen and bind to that exact identifier at
                // compile time.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1521464), resourceCulture);
            }
        }
        
        public static string Recht_Name_675_Retoureloeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1521522), resourceCulture);
            }
        }
        
        public static string Recht_Name_676_KommentarExtern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1521586), resourceCulture);
            }
        }
        
        public static string Recht_Name_677_Rechnungenstornieren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1521650), resourceCulture);
            }
        }
        
        public static string Recht_Name_678_Stornorechnungenoeffnen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Stornorechnungenoeffnen (678) and Stornorechnungskorrekturenoeffnen (680) differ
                // only inside the suffix. They pass 1521724 and 1521976, so mixing them up in a
                // caller shows the other right's text without any error.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1521724), resourceCulture);
            }
        }
        
        public static string Recht_Name_679_Rechnungskorrekturenstornieren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1521804), resourceCulture);
            }
        }
        
        /// <summary>
        /// The right number in the name is 68. It is placed here only because of the text ordering
        /// of the names.
        /// </summary>
        public static string Recht_Name_68_InventurohneReihenfolge {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Together with 67 above, this shows where two-digit rights land. Recht_Name_68_
                // falls after Recht_Name_679_ and before Recht_Name_680_, and its value 1521898
                // sits between theirs, 1521804 and 1521976.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1521898), resourceCulture);
            }
        }
        
        public static string Recht_Name_680_Stornorechnungskorrekturenoeffnen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1521976), resourceCulture);
            }
        }
        
        public static string Recht_Name_681_Workflows {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Workflows (681) and Ausfuehren (682) are separate rights with separate entries,
                // and nothing in this class nests one under the other.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1522076), resourceCulture);
            }
        }
        
        public static string Recht_Name_682_Ausfuehren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1522128), resourceCulture);
            }
        }
        
        /// <summary>
        /// Properties 683, 684 and 685 share the suffix Picklisteloeschen but pass different
        /// numbers (1522182, 1522250, 1522318). They are separate entries, so merging them would
        /// change the text shown for two of the rights.
        /// </summary>
        public static string Recht_Name_683_Picklisteloeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1522182), resourceCulture);
            }
        }
        
        /// <summary>
        /// Same suffix as 683, but this property reads its own entry through 1522250.
        /// </summary>
        public static string Recht_Name_684_Picklisteloeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1522250), resourceCulture);
            }
        }
        
        /// <summary>
        /// Same suffix as 683 and 684, but this property reads its own entry through 1522318.
        /// </summary>
        public static string Recht_Name_685_Picklisteloeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1522318), resourceCulture);
            }
        }
        
        public static string Recht_Name_686_LaufendeInventur {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1522386), resourceCulture);
            }
        }
        
        public static string Recht_Name_687_Inventurueberspringen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1522452), resourceCulture);
            }
        }
        
        public static string Recht_Name_688_CYLATROTrackTrace {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1522528), resourceCulture);
            }
        }
        
        /// <summary>
        /// The numbering goes from 688 to 690, with no 689 in this class.
        /// </summary>
        public static string Recht_Name_690_Kasseneinstellungen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // A property for 689, if added, would sort between 688 and 690 here. If it passed
                // a value already used by another getter, it would show that getter's text.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1522588), resourceCulture);
            }
        }
        
        public static string Recht_Name_691_Versandplattform {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1522660), resourceCulture);
            }
        }
        
        /// <summary>
        /// The numbering goes from 692 to 694, with no 693 in this class.
        /// </summary>
        public static string Recht_Name_692_FeatureFlagsFramework {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Nothing in the getters depends on the right numbers being consecutive, because
                // each one reads its entry through its own literal. The jump from 692 to 694
                // therefore has no effect on any lookup.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1522726), resourceCulture);
            }
        }
        
        /// <summary>
        /// This suffix has an underscore of its own, as do 716_Kanban_Board and 717_Gantt_Diagramm.
        /// Splitting these names at underscores gives four pieces instead of the three that most
        /// names give.
        /// </summary>
        public static string Recht_Name_694_Toolbar_Produktion {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1522802), resourceCulture);
            }
        }
        
        public static string Recht_Name_695_Stammdaten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1522872), resourceCulture);
            }
        }
        
        public static string Recht_Name_696_Produktionsbetriebe {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1522926), resourceCulture);
            }
        }
        
        /// <summary>
        /// 696 and 697 differ only by the Oeffnen ending, yet each is its own right with its own
        /// entry. The same pairing recurs for 698 and 699, 700 and 701, and several more pairs up
        /// to 723 and 724.
        /// </summary>
        public static string Recht_Name_697_ProduktionsbetriebeOeffnen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1522998), resourceCulture);
            }
        }
        
        public static string Recht_Name_698_Produktionsartikel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1523084), resourceCulture);
            }
        }
        
        public static string Recht_Name_699_ProduktionsartikelOeffnen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1523154), resourceCulture);
            }
        }
        
        /// <summary>
        /// The right number in the name is 7. It follows 699 because the names are ordered as text.
        /// </summary>
        public static string Recht_Name_7_PicklistenbeimAnlegenaendern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1523238), resourceCulture);
            }
        }
        
        /// <summary>
        /// This name contains a non-ASCII character (ä). It is a valid C# identifier, but the file
        /// must be saved in an encoding that preserves it, or the build breaks and any callers
        /// referring to this name stop compiling.
        /// </summary>
        public static string Recht_Name_700_Arbeitsgänge {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1523324), resourceCulture);
            }
        }
        
        /// <summary>
        /// This name contains a non-ASCII character (ä), like 700. The file encoding must preserve
        /// it.
        /// </summary>
        public static string Recht_Name_701_ArbeitsgängeOeffnen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1523382), resourceCulture);
            }
        }
        
        public static string Recht_Name_702_Ressourcen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1523454), resourceCulture);
            }
        }
        
        public static string Recht_Name_703_Benutzerresourcen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1523508), resourceCulture);
            }
        }
        
        public static string Recht_Name_704_BenutzerresourcenOeffnen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1523576), resourceCulture);
            }
        }
        
        /// <summary>
        /// This name contains a non-ASCII character (ä). The file encoding must preserve it.
        /// </summary>
        public static string Recht_Name_705_Arbeitsplätze {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1523658), resourceCulture);
            }
        }
        
        /// <summary>
        /// This name contains a non-ASCII character (ä). The file encoding must preserve it.
        /// </summary>
        public static string Recht_Name_706_ArbeitsplätzeOeffnen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1523718), resourceCulture);
            }
        }
        
        public static string Recht_Name_707_Werkzeuge {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1523792), resourceCulture);
            }
        }
        
        public static string Recht_Name_708_WerkzeugeOeffnen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // None of these getters writes a field, so two threads reading properties at the
                // same time change no state in this class. How GetString itself behaves under
                // concurrent use depends on ResourceManager.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1523844), resourceCulture);
            }
        }
        
        public static string Recht_Name_709_Planung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Planung (709), like Ressourcen (702) and Fertigung (720), has no Oeffnen
                // partner. Each is still an ordinary getter with its own value, here 1523910.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1523910), resourceCulture);
            }
        }
        
        public static string Recht_Name_710_Disposition {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1523958), resourceCulture);
            }
        }
        
        public static string Recht_Name_711_DispositionOeffnen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1524014), resourceCulture);
            }
        }
        
        public static string Recht_Name_712_Produktionsangebote {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1524084), resourceCulture);
            }
        }
        
        public static string Recht_Name_713_ProduktionsangeboteOeffnen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1524156), resourceCulture);
            }
        }
        
        /// <summary>
        /// This name contains a non-ASCII character (ä). The file encoding must preserve it.
        /// </summary>
        public static string Recht_Name_714_Fertigungsaufträge {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1524242), resourceCulture);
            }
        }
        
        /// <summary>
        /// This name contains a non-ASCII character (ä). The file encoding must preserve it.
        /// </summary>
        public static string Recht_Name_715_FertigungsaufträgeOeffnen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This name mixes both spellings, with ä in Fertigungsaufträge but Oe in Oeffnen.
                // A search for either form alone, such as Fertigungsauftraege or Öffnen, misses
                // it.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1524312), resourceCulture);
            }
        }
        
        public static string Recht_Name_716_Kanban_Board {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1524396), resourceCulture);
            }
        }
        
        public static string Recht_Name_717_Gantt_Diagramm {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1524454), resourceCulture);
            }
        }
        
        public static string Recht_Name_718_Bedarfliste {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Bedarfliste (718) and BedarflisteOeffnen (719) pass the neighbouring values
                // 1524516 and 1524572. Swapping the two literals between the getters would swap
                // the two texts, and nothing would report it.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1524516), resourceCulture);
            }
        }
        
        public static string Recht_Name_719_BedarflisteOeffnen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1524572), resourceCulture);
            }
        }
        
        public static string Recht_Name_720_Fertigung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1524642), resourceCulture);
            }
        }
        
        public static string Recht_Name_721_Produktionssitzungen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1524694), resourceCulture);
            }
        }
        
        public static string Recht_Name_722_ProduktionssitzungenOeffnen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1524768), resourceCulture);
            }
        }
        
        /// <summary>
        /// This name contains a non-ASCII character (ä). The file encoding must preserve it.
        /// </summary>
        public static string Recht_Name_723_Nachschubaufträge {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1524856), resourceCulture);
            }
        }
        
        /// <summary>
        /// This name contains a non-ASCII character (ä). The file encoding must preserve it.
        /// </summary>
        public static string Recht_Name_724_NachschubaufträgeOeffnen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1524924), resourceCulture);
            }
        }
        
        /// <summary>
        /// This name contains a non-ASCII character (ä). The file encoding must preserve it.
        /// </summary>
        public static string Recht_Name_725_NachschubaufträgeStornieren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Nachschubaufträge has three entries, 723 to 725. This last one adds Stornieren
                // and passes 1525006, the highest value among the 7xx names.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1525006), resourceCulture);
            }
        }
        
        /// <summary>
        /// The right number in the name is 8. It comes after 725 in the text ordering of the names.
        /// </summary>
        public static string Recht_Name_8_Picklistenloeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1525094), resourceCulture);
            }
        }
        
        /// <summary>
        /// Recht_Name_9_ follows Recht_Name_8_ and precedes Recht_Name_90_ by the same rule that
        /// put 7 after 699: a single digit with its underscore sorts before any longer number that
        /// starts with that digit.
        /// </summary>
        public static string Recht_Name_9_PicklisteninArbeitloeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1525160), resourceCulture);
            }
        }
        
        /// <summary>
        /// Properties 90 and 91 share the suffix Mengenreduzieren but pass different numbers
        /// (1525242 and 1525306). Each reads its own entry, so the two must stay separate.
        /// </summary>
        public static string Recht_Name_90_Mengenreduzieren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1525242), resourceCulture);
            }
        }
        
        /// <summary>
        /// Same suffix as 90, but this property reads its own entry through 1525306.
        /// </summary>
        public static string Recht_Name_91_Mengenreduzieren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1525306), resourceCulture);
            }
        }
        
        public static string Recht_Name_92_Allgemeines {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1525370), resourceCulture);
            }
        }
        
        public static string Recht_Name_93_Benutzerabmelden {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1525424), resourceCulture);
            }
        }
        
        public static string Recht_Name_94_Arbeitsplatzkonfiguration {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1525488), resourceCulture);
            }
        }
        
        public static string Recht_Name_95_Bewegungshistorie {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1525570), resourceCulture);
            }
        }
        
        public static string Recht_Name_96_Picklisteverpacken {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Several suffixes begin with Pickliste, namely 7, 8, 9, 96 and 683 to 685.
                // 8_Picklistenloeschen differs from 683_Picklisteloeschen by a single n. Each
                // getter passes its own value, so these texts come from separate entries even
                // where the names read almost alike.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1525636), resourceCulture);
            }
        }
        
        public static string Recht_Name_97_Pakethinzufuegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1525704), resourceCulture);
            }
        }
        
        public static string Recht_Name_98_KomplettenAuftragineinemSchritteinbuchen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1525768), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last entry, and its number is the highest passed in this file. The numbers
        /// rise strictly from top to bottom, so a new entry's number says nothing about where its
        /// property belongs in the list.
        /// </summary>
        public static string Recht_Name_99_RSSReader {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The step from 98's 1525768 to this 1525880 is 112, the largest between
                // neighbours in the list. The smallest is 40, between 669 and 67.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1525880), resourceCulture);
            }
        }
    }
}
