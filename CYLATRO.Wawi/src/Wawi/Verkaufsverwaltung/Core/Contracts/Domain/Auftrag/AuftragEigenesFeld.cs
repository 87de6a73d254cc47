using System;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag
{
    /// <summary>
    /// The value of a custom field on a sales order (Verkauf.tAuftragAttribut with its value in Verkauf.tAuftragAttributSprache:
    /// cWertVarchar, nWertInt, fWertDecimal, dWertDateTime), as the SCX order creation sets it through
    /// <see cref="IAuftragModel.ApplyEigeneFelder"/> (in no file, written from that caller).
    /// </summary>
    public class AuftragEigenesFeld
    {
        public AuftragEigenesFeld(VerkaufAuftragKey auftragKey, EigenesFeldKey eigenesFeldKey, AuftragEigenesFeldWertKey wertKey, string gruppe,
            string wertVarchar, int? wertInt, decimal? wertDecimal, DateTime? wertDateTime)
        {
            AuftragKey = auftragKey;
            EigenesFeldKey = eigenesFeldKey;
            WertKey = wertKey;
            Gruppe = gruppe;
            WertVarchar = wertVarchar;
            WertInt = wertInt;
            WertDecimal = wertDecimal;
            WertDateTime = wertDateTime;
        }

        public VerkaufAuftragKey AuftragKey { get; }

        public EigenesFeldKey EigenesFeldKey { get; }

        public AuftragEigenesFeldWertKey WertKey { get; }

        /// <summary>The field's group (tAttribut.cGruppeName).</summary>
        public string Gruppe { get; }

        public string WertVarchar { get; }

        public int? WertInt { get; }

        public decimal? WertDecimal { get; }

        public DateTime? WertDateTime { get; }
    }
}
