namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren
{
    using CYLATRO.Framework.Core.Attributes.Helper.Forms;

    /// <summary>
    /// One row of the list of detail areas to copy: the area's name.
    /// </summary>
    internal class ArtikelDetailsKopierenPropertySelectorColumnDefinitionWrapper
    {
        public ArtikelDetailsKopierenPropertySelectorColumnDefinitionWrapper(IArtikelDetailCopyStrategy strategy)
        {
            Strategy = strategy;
        }

        public IArtikelDetailCopyStrategy Strategy { get; }

        [ListViewColumn("Eigenschaft", DisplayIndex = 0)]
        public string DisplayName => Strategy.DisplayName;
    }
}
