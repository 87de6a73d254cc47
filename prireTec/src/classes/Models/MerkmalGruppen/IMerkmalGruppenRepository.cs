using System.Collections.Generic;
using prireTec.Collections;

namespace prireTec.classes.Models.MerkmalGruppen
{
    /// <summary>
    /// Liest die Merkmalgruppen und legt neue an; die Liste schreibt ihre Änderungen selbst.
    /// </summary>
    public interface IMerkmalGruppenRepository
    {
        /// <summary>Alle Gruppen nach Namen; <see cref="ICanSaveToDatabase.SyncToDatabase"/> schreibt die Änderungen.</summary>
        SimpleDeltaBindingList<IMerkmalGruppeModel> GetMerkmalGruppen();

        /// <summary>Eine neue, noch nicht gespeicherte Gruppe ohne Merkmale.</summary>
        IMerkmalGruppeModel NeueGruppe(string cName);

        /// <summary>Die Merkmale (kMerkmal, Name) in ihrer Reihenfolge, zur Auswahl für eine Gruppe.</summary>
        IList<KeyValuePair<int, string>> GetMerkmale();
    }
}
