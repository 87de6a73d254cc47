/*
 * Lists, writes and deletes the attachment files kept for templates; IVorlageRepository combines
 * it with the building-block repository.
 */
using System.Collections.Generic;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories
{
    /// <summary>The attachments kept for the templates.</summary>
    public interface IVorlageBinaerRepository
    {
        IList<IVorlageBinaer> GetAllVorlagenBinaer();

        void CreateOrUpdateVorlageBinaer(IVorlageBinaer vorlageBinaer);

        void DeleteVorlageBinaer(IVorlageBinaer vorlageBinaer);
    }
}
