using System.Collections.Generic;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg2
{
    /// <summary>A template of a template file of the format 2: its project, its filters and its mail settings.</summary>
    public sealed class Vlg2ExportData
    {
        public string Name { get; set; }

        public int? FirmaId { get; set; }

        public int? SpracheId { get; set; }

        public int? KundengruppeId { get; set; }

        public int? LieferantId { get; set; }

        public int? PlattformId { get; set; }

        public int? WarenlagerId { get; set; }

        public string Mahnstufe { get; set; }

        /// <summary>The List &amp; Label project.</summary>
        public byte[] Data { get; set; }

        public string Bcc { get; set; }

        public VorlageMailenSignatur Signatur { get; set; }

        /// <summary>The files attached to the mails, by their path.</summary>
        public IList<string> Anhänge { get; set; } = new List<string>();
    }
}
