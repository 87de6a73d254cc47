using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen
{
    /// <summary>
    /// A storage cost rule of a merchant (its supplier) in a warehouse, as the settings' rule list and cost overview show and
    /// edit it: the part of the warehouse it applies to (the whole warehouse, an area, a bin type, both, or one bin), how its
    /// quantity is reckoned, and the article that bills it (its number and net price). <see cref="Modus"/> is the rule's
    /// <c>cylatroAbrechnunglagerplatzBase.AbrechnungLagerplatzModus</c>; 1 marks a bin's own price, set in the overview.
    /// </summary>
    public class LagerkostenRegelnDto
    {
        /// <summary>The rule's number (its key); none while it is not saved.</summary>
        public long? RegelNr { get; set; }

        public LieferantKey LieferantKey { get; set; }

        public WarenlagerKey WarenlagerKey { get; set; }

        /// <summary>The warehouse area (tWMSLagerBereich); 0 for none.</summary>
        public WarenLagerBereichKey WarenLagerBereichKey { get; set; }

        /// <summary>The bin type (tWarenLagerPlatzTyp); 0 for none.</summary>
        public int WarenLagerPlatzTyp { get; set; }

        /// <summary>The one bin the rule applies to; none where it applies to more.</summary>
        public WarenLagerPlatzKey WarenLagerPlatzKey { get; set; }

        /// <summary>How the quantity is reckoned (a <see cref="BerechnungType"/>'s value).</summary>
        public int LagerkostenBerechnung { get; set; }

        /// <summary>The article that bills the rule's storage.</summary>
        public ArtikelKey ArtikelKey { get; set; }

        public string Artikelnummer { get; set; }

        /// <summary>The billing article's net sales price.</summary>
        public decimal? VkPreis { get; set; }

        public int Modus { get; set; }

        /// <summary>In the cost overview: the bin's name.</summary>
        public string Platz { get; set; }

        /// <summary>In the cost overview: the bin's type's name.</summary>
        public string Platztyp { get; set; }
    }
}
