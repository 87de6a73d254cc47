/*
 * Main view model for article descriptions. It tracks the current output channel, language and
 * description and exposes the languages as a non-null BindingList. It adds and removes output
 * channels in batches and raises change notifications.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Beschreibungen
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using JetBrains.Annotations;
    using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.AusgabeWeg;
    using melveFen.Models.MVCModels.ViewModels.Interfaces;

    public interface IArtikelBeschreibungenHauptViewModel
        : IArtikelVmContainer, IAusgabeWegeAuswahlContextVm, INotifyPropertyChanged
    {
        /// <summary>
        /// The current channel, language and description are CanBeNull, so callers must check for
        /// null before using them.
        /// </summary>
        [CanBeNull]
        IAusgabeWegVm CurrentAusgabeWeg { get; set; }

        [CanBeNull]
        ISpracheUsedVm CurrentSprache { get; set; }

        [NotNull]
        BindingList<ISpracheUsedVm> Sprachen { get; set; }

        [CanBeNull]
        IArtikelBeschreibungVm CurrentArtikelBeschreibung { get; set; }

        string ShopSpracheAktivText { get; set; }

        /// <summary>
        /// Read-only flag that tells the view whether content can be copied from another
        /// description.
        /// </summary>
        bool CanAdoptContentFromOtherArtikelBeschreibung { get; }

        void DeleteAusgabeWegList(IList<IAusgabeWegVm> itemsToDelete);

        void AddAusgabeWege(IList<IAusgabeWegVm> itemsToAdd);
    }
}
