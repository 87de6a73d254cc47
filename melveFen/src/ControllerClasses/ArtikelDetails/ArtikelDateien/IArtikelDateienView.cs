/*
 * Contract for a disposable view of an article's upload, download and media files. For each of the
 * three kinds it raises an add event with no data, and edit and remove events that carry the
 * affected row's column definition.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Dateien;

namespace melveFen.ControllerClasses.ArtikelDetails.ArtikelDateien
{
    public interface IArtikelDateienView : IDisposable
    {
        event Action OnAddArtikelUpload;
        event Action<ArtikelUploadColumnDefinition> OnEditArtikelUpload;
        event Action<ArtikelUploadColumnDefinition> OnRemoveArtikelUpload;
        
        event Action OnAddArtikelDownload;
        event Action<ArtikelDownloadColumnDefinition> OnEditArtikelDownload;
        event Action<ArtikelDownloadColumnDefinition> OnRemoveArtikelDownload;
        
        event Action OnAddMedienDatei;
        event Action<ArtikelMedienDateiColumnDefinition> OnEditMedienDatei;
        event Action<ArtikelMedienDateiColumnDefinition> OnRemoveMedienDatei;

        /// <summary>
        /// The only settable member; the three file lists below are read-only through this
        /// interface.
        /// </summary>
        IArtikeldetailsArtikel Artikel { get; set; }
        IReadOnlyList<IArtikelUpload> ArtikelUploadDateien { get; }
        IReadOnlyList<IArtikelDownload> ArtikelDownloadDateien { get; }
        IReadOnlyList<IArtikelMedienDatei> ArtikelMedienDateien { get; }
    }
}
