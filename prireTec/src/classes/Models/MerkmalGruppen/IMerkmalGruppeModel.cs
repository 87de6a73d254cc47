using System.Collections.Generic;
using System.ComponentModel;
using prireTec.classes.Models.Merkmale;

namespace prireTec.classes.Models.MerkmalGruppen
{
    /// <summary>
    /// Eine Merkmalgruppe (tMerkmalGruppe) mit den Merkmalen, die zu ihr gehören (tMerkmalGruppeMerkmal).
    /// </summary>
    public interface IMerkmalGruppeModel : IMerkmalGruppe, ISupportsChangeNotification, INotifyPropertyChanged
    {
        /// <summary>Der Schlüssel (kMerkmalGruppe); 0, solange die Gruppe nicht gespeichert ist.</summary>
        int Pk { get; }

        new string Name { get; set; }

        /// <summary>Die Schlüssel der Merkmale der Gruppe.</summary>
        IReadOnlyCollection<int> MerkmalPks { get; }

        /// <summary>Nimmt das Merkmal in die Gruppe auf oder aus ihr heraus.</summary>
        void SetMerkmal(int kMerkmal, bool bInGruppe);
    }
}
