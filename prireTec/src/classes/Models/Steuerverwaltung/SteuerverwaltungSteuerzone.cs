using System.Collections.Generic;

namespace prireTec.classes.Models.Steuerverwaltung
{
    /// <summary>
    /// A tax zone of a firm (tSteuerzone): its departure country, its countries and the rates of its tax classes; Id 0
    /// until it is saved.
    /// </summary>
    public class SteuerverwaltungSteuerzone
    {
        public int Id { get; set; }

        public string Name { get; set; }

        /// <summary>The departure country (cAbgangslandISO).</summary>
        public SteuerverwaltungLand Land { get; set; }

        /// <summary>Where the VAT id of a business customer comes from (nUStIdB2B).</summary>
        public int UstIdB2B { get; set; }

        /// <summary>Where the VAT id of a private customer comes from (nUStIdB2C).</summary>
        public int UstIdB2C { get; set; }

        public List<SteuerverwaltungSteuerzoneLand> Laender { get; } = new List<SteuerverwaltungSteuerzoneLand>();

        public List<SteuerverwaltungSteuersatz> Steuersaetze { get; } = new List<SteuerverwaltungSteuersatz>();
    }
}
