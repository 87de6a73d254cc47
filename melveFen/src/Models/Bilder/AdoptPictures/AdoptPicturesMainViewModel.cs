namespace melveFen.Models.Bilder.AdoptPictures
{
    using System.Collections.Generic;

    /// <summary>
    /// The picture adoption of the chosen articles: one row for each shop.
    /// </summary>
    internal class AdoptPicturesMainViewModel : IAdoptPicturesMainViewModel
    {
        public AdoptPicturesMainViewModel(IEnumerable<int> artikel, IList<IAdoptPicturesViewModel> subViewModels)
        {
            Artikel = new List<int>(artikel);
            SubViewModels = subViewModels;
        }

        /// <summary>The keys of the articles whose pictures are taken over.</summary>
        public IReadOnlyList<int> Artikel { get; }

        public IList<IAdoptPicturesViewModel> SubViewModels { get; set; }
    }
}
