/*
 * Exposes localized interface text for the shipping-configuration screens as static read-only
 * string properties, each of which fetches one fixed resource key through this class's
 * ResourceManager with resourceCulture. The properties keep no state of their own, and every read
 * performs a fresh lookup, so a change of culture or of the resource entries shows up on the next
 * read rather than being frozen in. The keys group by the screen or type they serve: the
 * Internetmarke and InternetmarkeV2 controls, their tree-node sources, label types and age-check
 * types, export-document validation messages, the configuration form header, the minimum-age
 * control and the ParcelOne letter controls. No property depends on another or on call order;
 * callers just read whichever text they need.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources
{
    public partial class CYLATROShippingResources
    {
        /// <summary>
        /// The getter returns the stored template as it is and fills in no placeholders. If a
        /// caller passes it to string.Format, the arguments must cover every index used in the
        /// stored text, or string.Format throws a FormatException for the missing index.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_cbDropshipping_ToolTip_TextTemplate {
            get {
                // With an explicit culture, GetString looks first in that culture's resources and
                // then falls back through its parent cultures to the neutral resources. If no
                // level holds the key, it returns null rather than throwing, so the property can
                // yield null.
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_cbDropshipping_ToolTip_TextTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal key, not the property name, decides what is looked up. Lookup is
        /// case-sensitive unless IgnoreCase is set on the manager, so "Rueckschein" and
        /// "rueckschein" would be different entries.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_cbEinschreibenRueckschein_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_cbEinschreibenRueckschein_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because the property is static, it can be read before any control exists. If its value
        /// is copied into a field once, for example in a static initializer, that copy keeps the
        /// text of the culture active at that moment and won't follow later culture changes.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_cbMaxibrief2000_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_cbMaxibrief2000_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// This entry and the matching InternetmarkeV2ShippingControl entry for
        /// cbReturnServiceEnabled are separate keys, so translating or editing one leaves the
        /// other's text unchanged.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_cbReturnServiceEnabled_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_cbReturnServiceEnabled_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "2000" in the name is plain key text. Nothing here computes or checks a weight, so
        /// the getter returns whatever text the resource entry holds.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_cbWarensendung2000Gewichtszuschlag_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_cbWarensendung2000Gewichtszuschlag_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Renaming the property alone keeps the same lookup. Changing the literal without adding a
        /// resource entry under the new name makes the getter return null for every culture.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_cbZusaetzlichenEntgeltMaxibrief_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_cbZusaetzlichenEntgeltMaxibrief_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter has no side effects of its own. The manager caches each resource set after it
        /// first loads a culture, so repeated reads of this or any sibling property cost only a key
        /// lookup.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_cgbEinschreiben_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_cgbEinschreiben_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Suppose resourceCulture names a culture whose resources lack this key. The lookup then
        /// falls back to the parent and neutral entries, and the neutral text comes back instead of
        /// null.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_cgbVisualCheckOfAge_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_cgbVisualCheckOfAge_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// If resourceCulture is null, GetString uses the calling thread's CurrentUICulture. The
        /// same property can then return different text on two threads whose UI cultures differ.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_gbServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_gbServiceType_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, this reads a single key and joins or formats nothing, so any
        /// punctuation or colon shown with the text must be stored in the resource entry itself.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_gbSonstiges_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_gbSonstiges_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text only labels a group and carries no account data. The getter reads nothing but
        /// the resource entry for the active culture.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_gbUserAccount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_gbUserAccount_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property and its cbDropshipping tooltip template are two separate keys, so a label
        /// change doesn't update the tooltip wording.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_lblDropShipping_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_lblDropShipping_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// This label key differs from the checkbox key for Maxibrief2000 above, so the two texts
        /// can diverge per culture.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_lblMaxibrief2000_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_lblMaxibrief2000_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns only the label text. Nothing here triggers or records a print error;
        /// the name describes where the text is shown, not any behaviour.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_lblPrintErrorLabel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_lblPrintErrorLabel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property reads a single key; an empty resource value comes back as an empty string,
        /// which differs from the null returned for a missing key.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_lblPrio_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_lblPrio_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// This entry is kept apart from the cbReturnServiceEnabled checkbox text, so changing one
        /// wording doesn't change the other.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_lblRetoure_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_lblRetoure_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The label text is separate from both the cgbVisualCheckOfAge group caption and the A16
        /// and A18 option texts, which have keys of their own.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_lblVisualCheckOfAge_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_lblVisualCheckOfAge_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The radio-button texts Eigenhaendig, Einwurf, Normal and Rueckschein each resolve a
        /// distinct key. A missing entry for one of them makes only that getter return null.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_rbEinschreibenEigenhaendig_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_rbEinschreibenEigenhaendig_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeShippingControl_rbEinschreibenEinwurf_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_rbEinschreibenEinwurf_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeShippingControl_rbEinschreibenNormal_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_rbEinschreibenNormal_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The rb and cb variants for Rueckschein are separate keys, so the checkbox and the radio
        /// button can carry different wording.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_rbEinschreibenRueckschein_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_rbEinschreibenRueckschein_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with the checkbox variant, "2000" and "Gewichtszuschlag" are only part of the key; no
        /// surcharge is computed or applied here.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_rbWarensendung2000Gewichtszuschlag_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_rbWarensendung2000Gewichtszuschlag_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The radio key is spelled "Zusaetzliches" while the checkbox key uses "Zusaetzlichen".
        /// Each getter finds its entry only under its own exact spelling.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_rbZusaetzlichesEntgeltMaxibrief_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_rbZusaetzlichesEntgeltMaxibrief_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is split across two literals joined with +. The compiler joins constant strings
        /// into one, so the lookup uses the single name ending in "NoServiceSelected_Message", and
        /// any edit must keep the joined text identical to the resource key.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_SelectService_Error_NoServiceSelected_Message {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_SelectService_Error_NoServiceSelected" +
                        "_Message", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter only supplies the message text; whether and when it appears is decided by
        /// whoever reads the property.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeShippingControl_tvServiceTypes_EmptyListMessage {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeShippingControl_tvServiceTypes_EmptyListMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The captions for the tree-node source are looked up on every read. A node given its
        /// caption once keeps the old wording after a culture change unless the property is read
        /// again.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeTreeNodeDataSource_internationalTreeNode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeTreeNodeDataSource_internationalTreeNode_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeTreeNodeDataSource_internationalWarenpostEuNode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeTreeNodeDataSource_internationalWarenpostEuNode_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal breaks inside "International" and "Node"; the joined constant restores
        /// the full name, and breaking it anywhere else has the same effect as long as the pieces
        /// concatenate exactly.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeTreeNodeDataSource_internationalWarenpostInternationalNode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeTreeNodeDataSource_internationalWarenpostInternationa" +
                        "lNode_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Warenpost node captions for plain, EU and international each use their own key, so
        /// one can be missing while the others resolve.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeTreeNodeDataSource_internationalWarenpostNode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeTreeNodeDataSource_internationalWarenpostNode_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeTreeNodeDataSource_nationalBriefNode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeTreeNodeDataSource_nationalBriefNode_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal here splits "_Text" into "_Tex" + "t". Compile-time concatenation produces
        /// the complete key, so the lookup behaves as if it were written in one piece.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeTreeNodeDataSource_nationalBuecherUndWarensendung_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeTreeNodeDataSource_nationalBuecherUndWarensendung_Tex" +
                        "t", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeTreeNodeDataSource_nationalPresseUndBuchNode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeTreeNodeDataSource_nationalPresseUndBuchNode_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The national and international root captions for the older data source differ from the
        /// InternetmarkeV2TreeNodeDataSource keys of the same role, which the V2 properties read
        /// further down.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeTreeNodeDataSource_nationalTreeNode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeTreeNodeDataSource_nationalTreeNode_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The V2 label-type captions each map one key to one text. Nothing here links a caption to
        /// a product value or a price.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_BriefKilotarifInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_BriefKilotarifInternational_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The identifier and key contain "ß". Both must match the resource entry exactly, so a key
        /// spelled with "ss" would be a different name and this getter would return null.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_Großbrief_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_Großbrief_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_GroßbriefInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_GroßbriefInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_Kompaktbrief_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_Kompaktbrief_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_KompaktbriefInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_KompaktbriefInternational_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The plain Maxibrief caption is independent of the Maxibrief1000 and Maxibrief2000
        /// international captions and the MaxibriefPlus ones, each of which has its own key.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_Maxibrief_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_Maxibrief_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_Maxibrief1000International_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_Maxibrief1000International_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_Maxibrief2000International_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_Maxibrief2000International_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The name's abbreviations are part of the literal key and are looked up as they stand.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_MaxibriefPlusBis2000gIncMBf_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_MaxibriefPlusBis2000gIncMBf_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_MaxibriefPlusBZLUeber1000g_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_MaxibriefPlusBZLUeber1000g_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The None caption resolves like any other key; a missing entry returns null here, not an
        /// empty string.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_None_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_None_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_Postkarte_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_Postkarte_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_PostkarteInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_PostkarteInternational_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The weights 500, 1000 and 2000 in the PresseUndBuch keys are only text; the three
        /// getters differ solely in the key they pass.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_PresseUndBuch1000_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_PresseUndBuch1000_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_PresseUndBuch2000_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_PresseUndBuch2000_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_PresseUndBuch500_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_PresseUndBuch500_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_Standardbrief_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_Standardbrief_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_StandardbriefInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_StandardbriefInternational_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The gram ranges in the Streifbandzeitung names label the entries. No weight is parsed or
        /// compared in this getter or its two siblings.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_Streifbandzeitung501gBis1000g_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_Streifbandzeitung501gBis1000g_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_Streifbandzeitung51gBis500g_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_Streifbandzeitung51gBis500g_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_StreifbandzeitungBis50g_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_StreifbandzeitungBis50g_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_WarenbriefInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_WarenbriefInternational_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The second literal is empty, so joining it leaves the key unchanged; the lookup uses
        /// exactly the name ending in "ServiceType_Text".
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostDangerousGoodsServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostDangerousGoodsServiceType_Text" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Warenpost service-type captions come in EU and international pairs for the XS, S, M
        /// and L sizes. Each pair uses two keys, so the EU and international texts are translated
        /// separately.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostKilotarifEuServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostKilotarifEuServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostKilotarifInternational_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostKilotarifInternational_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostLEuServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostLEuServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostLInternationalServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostLInternationalServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostMEuServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostMEuServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostMInternationalServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostMInternationalServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostSEuServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostSEuServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostSInternationalServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostSInternationalServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostXsEuServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostXsEuServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostXsInternationalServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostXsInternationalServiceType_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Warensendung and Warensendung2000 are distinct keys with no fallback between them; if
        /// one entry is missing, that getter returns null even when the other exists.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_Warensendung_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_Warensendung_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2LabelTypes_Warensendung2000_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2LabelTypes_Warensendung2000_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned value is whatever the resource entry holds for the active culture. Nothing
        /// here checks that it is a well-formed address, so each culture's entry must contain a
        /// usable value.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2ShippingConfigurationViewModel_HotLinkUrl_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2ShippingConfigurationViewModel_HotLinkUrl_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The title is fetched on each read, so a caller that sets it once at construction shows
        /// the culture that was active then.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2ShippingConfigurationViewModel_Title_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2ShippingConfigurationViewModel_Title_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The V2 control has both a cbDropShipping text and a cbDropshipping tooltip template. The
        /// differing capitalisation of "Shipping" belongs to the keys, and each must be used
        /// exactly as written.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2ShippingControl_cbDropShipping_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2ShippingControl_cbDropShipping_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The template comes back unformatted. An empty second literal is appended to the key,
        /// which leaves the looked-up name unchanged.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2ShippingControl_cbDropshipping_ToolTip_TextTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2ShippingControl_cbDropshipping_ToolTip_TextTemplate" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The V2 Rueckschein checkbox text is independent of the older control's entry of the same
        /// role.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2ShippingControl_cbEinschreibenRueckschein_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2ShippingControl_cbEinschreibenRueckschein_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2ShippingControl_cbReturnServiceEnabled_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2ShippingControl_cbReturnServiceEnabled_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The V2 group captions for service type, Sonstiges and user account mirror the older
        /// control's keys by name only; each reads its own entry.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2ShippingControl_gbServiceType_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2ShippingControl_gbServiceType_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2ShippingControl_gbSonstiges_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2ShippingControl_gbSonstiges_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2ShippingControl_gbUserAccount_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2ShippingControl_gbUserAccount_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2ShippingControl_lblDropShipping_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2ShippingControl_lblDropShipping_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter supplies label text only, just as the older control's print-error label does,
        /// and has no bearing on printing.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2ShippingControl_lblPrintErrorLabel_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2ShippingControl_lblPrintErrorLabel_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2ShippingControl_lblRetoure_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2ShippingControl_lblRetoure_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The V2 control exposes only the Einwurf and Normal radio texts; the Eigenhaendig and
        /// Rueckschein radio keys exist only for the older control.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2ShippingControl_rbEinschreibenEinwurf_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2ShippingControl_rbEinschreibenEinwurf_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2ShippingControl_rbEinschreibenNormal_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2ShippingControl_rbEinschreibenNormal_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal breaks inside "Selected"; the compiler joins the two constants, so the key
        /// read is the full "NoServiceSelected_Message" name.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2ShippingControl_SelectService_Error_NoServiceSelected_Message {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2ShippingControl_SelectService_Error_NoServiceSelecte" +
                        "d_Message", resourceCulture);
            }
        }
        
        /// <summary>
        /// The V2 empty-list message is its own entry; editing the older control's message doesn't
        /// change it.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2ShippingControl_tvServiceTypes_EmptyListMessage {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2ShippingControl_tvServiceTypes_EmptyListMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The V2 tree source has only the national and international root captions here, with no
        /// separate Warenpost or Brief node captions.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2TreeNodeDataSource_internationalTreeNode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2TreeNodeDataSource_internationalTreeNode_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2TreeNodeDataSource_nationalTreeNode_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2TreeNodeDataSource_nationalTreeNode_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The A16 and A18 captions exist once for V2 and once for the older types, four keys in
        /// all, so the age texts can differ between the two screens.
        /// </summary>
        public static string ShippingConfiguration_InternetmarkeV2VisualCheckOfAgeTypes_A16_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2VisualCheckOfAgeTypes_A16_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeV2VisualCheckOfAgeTypes_A18_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeV2VisualCheckOfAgeTypes_A18_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeVisualCheckOfAgeTypes_A16_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeVisualCheckOfAgeTypes_A16_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_InternetmarkeVisualCheckOfAgeTypes_A18_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_InternetmarkeVisualCheckOfAgeTypes_A18_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The validation message text comes back unformatted. The literal is split mid-word
        /// ("Descrip" + "tion"), and the joined constant is the key actually looked up.
        /// </summary>
        public static string ShippingConfiguration_IntrashipExportDocumentsSettingsViewModel_ValidateExportTypeDescription_ExportTypeDescriptionIsEmpty_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_IntrashipExportDocumentsSettingsViewModel_ValidateExportTypeDescrip" +
                        "tion_ExportTypeDescriptionIsEmpty_Error_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key, too, is split mid-word ("Te" + "xt"). The message is returned as stored, and
        /// any decision to show it lies with the validation code that reads it.
        /// </summary>
        public static string ShippingConfiguration_IntrashipExportDocumentsSettingsViewModel_ValidateGroupedPositionText_GroupedPositionTextIsEmpty_Error_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_IntrashipExportDocumentsSettingsViewModel_ValidateGroupedPositionTe" +
                        "xt_GroupedPositionTextIsEmpty_Error_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The header description and the hotlink title are plain texts, while the header title is
        /// a template; only the template is meant to carry placeholders.
        /// </summary>
        public static string ShippingConfiguration_CylatroShippingConfigurationForm_header_HeaderDescription {
            get {
                return ResourceManager.GetString("ShippingConfiguration_CylatroShippingConfigurationForm_header_HeaderDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns the title template unfilled. A caller that formats it must pass
        /// arguments for every placeholder in each culture's entry, since translations can use
        /// different indexes.
        /// </summary>
        public static string ShippingConfiguration_CylatroShippingConfigurationForm_header_HeaderTitleTemplate {
            get {
                return ResourceManager.GetString("ShippingConfiguration_CylatroShippingConfigurationForm_header_HeaderTitleTemplate", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_CylatroShippingConfigurationForm_header_HotlinkTitle {
            get {
                return ResourceManager.GetString("ShippingConfiguration_CylatroShippingConfigurationForm_header_HotlinkTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The form caption is read like the other entries. A missing key yields null, which
        /// Windows Forms treats as empty text when assigned to a Text property.
        /// </summary>
        public static string ShippingConfiguration_CylatroShippingConfigurationForm_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_CylatroShippingConfigurationForm_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The minimum-age checkbox, label and hint texts use three separate keys, so the hint can
        /// be changed without touching the other two.
        /// </summary>
        public static string ShippingConfiguration_MinimumAgeControl_cbMinimumAge_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_MinimumAgeControl_cbMinimumAge_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_MinimumAgeControl_lblMinimumAge_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_MinimumAgeControl_lblMinimumAge_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_MinimumAgeControl_lblMinimumAgeHint_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_MinimumAgeControl_lblMinimumAgeHint_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ParcelOne Einschreiben checkbox and insurance label texts resolve independently,
        /// each from its own key.
        /// </summary>
        public static string ShippingConfiguration_ParcelOne_EinschreibenControl_cbEinschreiben_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_EinschreibenControl_cbEinschreiben_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_EinschreibenControl_lblInsurance_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_EinschreibenControl_lblInsurance_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LetterBasicControl and LetterEcoControl have parallel keys for country confirmation,
        /// hub confirmation, package elimination and delivery options. Each control reads its own
        /// set, so the two can be worded differently.
        /// </summary>
        public static string ShippingConfiguration_ParcelOne_LetterBasicControl_cbxCountryConfirmation_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_LetterBasicControl_cbxCountryConfirmation_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_LetterBasicControl_cbxHubConfirmation_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_LetterBasicControl_cbxHubConfirmation_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_LetterBasicControl_cbxPackageElimination_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_LetterBasicControl_cbxPackageElimination_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_LetterBasicControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_LetterBasicControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Eco control alone has the Grossbrief, SmallAndLight and Warensendung checkbox texts;
        /// the basic control has no entries under these names.
        /// </summary>
        public static string ShippingConfiguration_ParcelOne_LetterEcoControl_cbGrossbrief_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_LetterEcoControl_cbGrossbrief_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_LetterEcoControl_cbSmallAndLight_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_LetterEcoControl_cbSmallAndLight_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_LetterEcoControl_cbWarensendung_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_LetterEcoControl_cbWarensendung_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// This Eco entry matches the basic control's cbxCountryConfirmation in role only. Editing
        /// either resource leaves the other unchanged.
        /// </summary>
        public static string ShippingConfiguration_ParcelOne_LetterEcoControl_cbxCountryConfirmation_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_LetterEcoControl_cbxCountryConfirmation_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_LetterEcoControl_cbxHubConfirmation_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_LetterEcoControl_cbxHubConfirmation_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_ParcelOne_LetterEcoControl_cbxPackageElimination_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_LetterEcoControl_cbxPackageElimination_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Eco delivery-options caption is the last key here, and like every getter it returns
        /// the culture-specific text, the neutral fallback, or null if no entry exists.
        /// </summary>
        public static string ShippingConfiguration_ParcelOne_LetterEcoControl_gbDeliveryOptions_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_ParcelOne_LetterEcoControl_gbDeliveryOptions_Text", resourceCulture);
            }
        }
    }
}
