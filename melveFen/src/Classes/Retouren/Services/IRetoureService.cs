/*
 * Gathers the return operations behind one service. Creating and updating each come in a blocking
 * and a Task-based form. Other members look up return reasons and returnable orders, create and
 * delete labels, delete returns and reset a return to Angemeldet. Most members take typed ids such
 * as RetoureId and KundenId, but a few take raw ints or strings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using melveFen.Classes.Retouren.Business;
using melveFen.Classes.Retouren.Commands;
using melveFen.Classes.Retouren.Readmodel;
using prireTec.classes.Models.Retouren.ValueObjects;
using melveFen.Forms.Retouren.ViewModel;

namespace melveFen.Classes.Retouren.Services
{
    public interface IRetoureService
    {
        RetoureId CreateRetoure(CreateRetoure command);
        Task<RetoureId> CreateRetoureAsync(CreateRetoure command);
        UpdateRetoureResult UpdateRetoure(UpdateRetoure command);
        Task<UpdateRetoureResult> UpdateRetoureAsync(UpdateRetoure command);
        IEnumerable<RueckgabeGrund> GetRueckgabegründe(ArtikelId artikelId);
        IEnumerable<RueckgabeGrund> GetRueckgabeGruendeForPosition(ArtikelId artikelId, int kRetourePos);
        IEnumerable<RetoureVerfuegbareBestellungDto> GetRetournierbareBestellungen(KundenId kundenId);
        bool HasUnbookedPositions(RetoureId retoure);
        SetStatusValidator GetStatusValidator();
        CreateRetoureLabelResponse CreateLabel(RetoureId retoure, int versandart);
        /// <summary>
        /// Overload for a label whose tracking id and shipping method arrive as text rather than as
        /// the numeric versandart of the overload above.
        /// </summary>
        CreateRetoureLabelResponse CreateLabel(RetoureId retoure, string trackingId, string versandArtManuell);
        void DeleteLabel(RetourenetikettId etikettId);
        bool CanDeleteRetoure(int kRmRetoure);
        /// <summary>
        /// Takes raw int ids, like CanDeleteRetoure; the overload further down takes a single
        /// RetoureId instead.
        /// </summary>
        void DeleteRetoure(IEnumerable<int> retoureIds);
        AbholAdresseId SaveAbholAdresse(RetoureAbholadresse adresse);
        RetoureId GetAvailableRetoure(string bestNr);
        void DeleteRetoure(RetoureId retoureId);
        void ResetToAngemeldet(RetoureId retoureId);
        void PaketOnlineAufrufen(RetourePaketLabelViewModel retoure);
    }
}
