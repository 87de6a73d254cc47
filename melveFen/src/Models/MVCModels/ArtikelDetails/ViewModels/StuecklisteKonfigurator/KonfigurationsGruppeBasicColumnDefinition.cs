namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.StuecklisteKonfigurator
{
    /// <summary>
    /// A row of a list of configuration groups, over the group it shows.
    /// </summary>
    public abstract class KonfigurationsGruppeBasicColumnDefinition
    {
        protected readonly CYLATRO.Wawi.ArtikelVerwaltung.Core.OldArtikeldetailsStructure.IKonfigurationsGruppe _konfigurationsGruppe;

        protected KonfigurationsGruppeBasicColumnDefinition(CYLATRO.Wawi.ArtikelVerwaltung.Core.OldArtikeldetailsStructure.IKonfigurationsGruppe konfigurationsGruppe)
        {
            this._konfigurationsGruppe = konfigurationsGruppe;
        }

        public abstract string Name { get; }
    }
}
