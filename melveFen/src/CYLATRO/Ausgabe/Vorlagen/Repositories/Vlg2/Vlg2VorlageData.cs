/*
 * Carries one format-2 template together with the type of template set and the kind of template it
 * is to be imported as. Every value comes in through the constructor and is read-only afterwards.
 */
using System.Collections.Generic;
using CYLATRO.Ausgabe.Vorlagensets;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg2
{
    /// <summary>A template of the format 2 with the template set type and kind it is imported as.</summary>
    public sealed class Vlg2VorlageData
    {
        public Vlg2VorlageData(int id, string name, Vorlagensettyp vorlagensettyp, Vorlagentypen vorlagentyp, int? firmaId, int? spracheId, int? kundengruppeId, int? lieferantId, int? plattformId, int? warenlagerId, string mahnstufe, byte[] data, string bcc, VorlageMailenSignatur signatur, IList<string> anhänge)
        {
            Id = id;
            Name = name;
            Vorlagensettyp = vorlagensettyp;
            Vorlagentyp = vorlagentyp;
            FirmaId = firmaId;
            SpracheId = spracheId;
            KundengruppeId = kundengruppeId;
            LieferantId = lieferantId;
            PlattformId = plattformId;
            WarenlagerId = warenlagerId;
            Mahnstufe = mahnstufe;
            Data = data;
            Bcc = bcc;
            Signatur = signatur;
            // A null list becomes an empty one, so readers can walk the attachment paths without
            // checking for null.
            Anhänge = anhänge ?? new List<string>();
        }

        public int Id { get; }

        public string Name { get; }

        public Vorlagensettyp Vorlagensettyp { get; }

        public Vorlagentypen Vorlagentyp { get; }

        public int? FirmaId { get; }

        public int? SpracheId { get; }

        public int? KundengruppeId { get; }

        public int? LieferantId { get; }

        public int? PlattformId { get; }

        public int? WarenlagerId { get; }

        public string Mahnstufe { get; }

        /// <summary>
        /// The array passed in is kept as it is, so later changes to it by the caller show here.
        /// </summary>
        public byte[] Data { get; }

        public string Bcc { get; }

        public VorlageMailenSignatur Signatur { get; }

        public IList<string> Anhänge { get; }
    }
}
