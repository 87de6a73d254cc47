/*
 * Bundles a Warenlager number, a list of int ids in Auftraege, the PicklisteProAuftrag flag and a
 * delivery context into one object whose properties are all freely settable.
 */
using System.Collections.Generic;

namespace melveFen.Forms.Umlagerung.Controller
{
    /// <summary>
    /// Auslieferungsobjekt zur Übergabe der Zielfiliale an die AuslieferungsControllers.
    /// </summary>
    public class UmlagerungAuslieferungsObjekt
    {
        /// <summary>
        /// Starts as an empty list, so Auftraege is not null unless a caller assigns null.
        /// </summary>
        private List<int> _Auftraege = new List<int>();

        public UmlagerungAuslieferungsObjekt()
        {
        }


        public int Warenlager { get; set; }
        public List<int> Auftraege
        {
            get => _Auftraege;
            set => _Auftraege = value;
        }

        public bool PicklisteProAuftrag { get; set; }

        public CYLATRO.Wawi.Delivery.Contracts.Domain.AuslieferungContextSerializationContext oAuslieferungContext { get; set; }
    }
}
