/*
 * Defines a typed collection of delivery-note positions and two name caches for shipping methods
 * and customer groups. Each cache reads every record when it is constructed and hands an
 * id-to-name dictionary to the shared base class.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Versand.Auslieferung.Lieferschein;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Auslieferung
{
    #region Spezielle Collections

    /// <summary>
    /// Liste der Auslieferungslieferscheinpositionen mit benannten Eigenschaften
    /// </summary>
    internal class AuslieferungLieferscheinpositionCollection : AuslieferungCollectionBase<AuslieferungLieferscheinposition>
    {
        /// <summary>
        /// Passes the given list straight to the base constructor.
        /// </summary>
        public AuslieferungLieferscheinpositionCollection(IList<AuslieferungLieferscheinposition> list) : base(list)
        {
        }
    }

    /// <summary>
    /// Cache für benannte Versandarten
    /// </summary>
    internal class AuslieferungNameCacheVersandart : AuslieferungNameCache
    {
        /// <summary>
        /// Each new instance queries the database again.
        /// </summary>
        public AuslieferungNameCacheVersandart() : base(LoadFromDatabase())
        {
        }

        /// <summary>
        /// Must be static because a constructor initializer cannot call instance members.
        /// ToDictionary throws if two shipping methods share an id.
        /// </summary>
        private static Dictionary<int, string> LoadFromDatabase() => cylatroVersandartList.FindAll().ToDictionary(versandart => versandart.kVersandArt, versandart => versandart.cName);
    }

    /// <summary>
    /// Cache für benannte Kundengruppen
    /// </summary>
    internal class AuslieferungNameCacheKundengruppen : AuslieferungNameCache
    {
        public AuslieferungNameCacheKundengruppen() : base(LoadFromDatabase())
        {
        }

        /// <summary>
        /// Same pattern as the shipping-method cache. A duplicate customer-group id makes
        /// construction fail.
        /// </summary>
        private static Dictionary<int, string> LoadFromDatabase() => cylatroKundengruppeList.FindAll().ToDictionary(kdgruppe => kdgruppe.kKundenGruppe, kdgruppe => kdgruppe.cName);
    }

    #endregion
}
