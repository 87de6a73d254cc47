using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was die Verwaltung der globalen eBay-Vorlagen (EbayGlobaleVorlagenVerwaltung) an einem Angebot liest und schreibt.
    /// </summary>
    public partial class cylatroEbay_item
    {
        /// <summary>Die Art eines Datensatzes aus ebay_item.</summary>
        public enum EbayItemTypes
        {
            /// <summary>Ein Angebot (ohne Vorlagenart).</summary>
            Angebot,

            /// <summary>Eine Vorlage: Type "V" (Standard) oder "G" (global).</summary>
            Template,
        }

        /// <summary>
        /// Die Art nach der Spalte Type ("V" Standard-, "G" globale Vorlage). Eine Vorlage behält beim Setzen ihre Art; ein
        /// Angebot, das zur Vorlage wird, wird eine Standardvorlage.
        /// </summary>
        public EbayItemTypes Type
        {
            get
            {
                string cType = get("Type", true);
                return cType == "V" || cType == "G" ? EbayItemTypes.Template : EbayItemTypes.Angebot;
            }
            set
            {
                if (value == Type)
                    return;
                set("Type", value == EbayItemTypes.Template ? "V" : null);
            }
        }

        /// <summary>
        /// Löscht die Angebote und schreibt jedes mit seinem Status und dem Anlass (der Maske, aus der gelöscht wurde) ins
        /// eBay-Protokoll.
        /// </summary>
        public static void deleteByStatusAndLog(IEnumerable<cylatroEbay_item> lAngebote, string cAnlass)
        {
            foreach (cylatroEbay_item oAngebot in lAngebote)
            {
                deleteByKey(oAngebot.kItem);
                cylatroEbay_log.Log(string.Format("Angebot {0} ({1}): Status {2} gelöscht ({3})", oAngebot.kItem, oAngebot.Title, oAngebot.Status, cAnlass));
            }
        }
    }
}
