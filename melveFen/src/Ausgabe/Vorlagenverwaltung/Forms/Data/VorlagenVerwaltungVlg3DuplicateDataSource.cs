using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data
{
    /// <summary>The duplicates of a template file that the user decides on before the import.</summary>
    public sealed class VorlagenVerwaltungVlg3DuplicateDataSource
    {
        public VorlagenVerwaltungVlg3DuplicateDataSource(Vlg3Duplicates duplicates)
        {
            Duplicates = duplicates;
            ChangeableDuplicates = duplicates.Duplicates.Select(duplicate => new VorlagenVerwaltungVlg3DuplicateModel(duplicate)).ToList();
        }

        public Vlg3Duplicates Duplicates { get; }

        public IList<VorlagenVerwaltungVlg3DuplicateModel> ChangeableDuplicates { get; }
    }
}
